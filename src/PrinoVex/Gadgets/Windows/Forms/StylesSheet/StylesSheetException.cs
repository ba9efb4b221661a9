using System;
namespace PrinoVex.Gadgets.Windows.Forms.StylesSheet
{
	/// <summary>
	/// A style sheet that cannot be applied: which fault, and the style, control, property and
	/// value it concerns.
	/// </summary>
	public class StylesSheetException : Exception
	{
		public enum ExceptionType
		{
			StyleNotPresentInStylesSheetFile,
			PropertyNameTagNotFound,
			PropertyValueTagNotFound,
			PropertyNotPresentInControl,
			InvalidPropertyValue
		}
		public StylesSheetException(ExceptionType type, string styleName, string controlName, string propertyName, string value)
			: base(string.Format("{0}: style '{1}', control '{2}', property '{3}', value '{4}'", type, styleName, controlName, propertyName, value))
		{
		}
	}
}
