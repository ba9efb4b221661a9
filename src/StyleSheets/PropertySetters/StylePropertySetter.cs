using System;
using System.ComponentModel;
using System.Reflection;
using PrinoVex.Gadgets.Windows.Forms.StylesSheet;
namespace StyleSheets.PropertySetters
{
	internal class StylePropertySetter
	{
		/// <summary>
		/// Sets the control's public property of that name from its text value, converted by the
		/// property type's TypeConverter (colours, fonts, sizes, booleans, text).
		/// </summary>
		public void SetProperty(string styleName, System.Windows.Forms.Control control, string propertyName, string value)
		{
			PropertyInfo property = control.GetType().GetProperty(propertyName);
			if (property == null || !property.CanWrite)
			{
				throw new StylesSheetException(StylesSheetException.ExceptionType.PropertyNotPresentInControl, styleName, control.Name, propertyName, value);
			}
			object converted;
			try
			{
				converted = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value);
			}
			catch (Exception)
			{
				throw new StylesSheetException(StylesSheetException.ExceptionType.InvalidPropertyValue, styleName, control.Name, propertyName, value);
			}
			property.SetValue(control, converted, null);
		}
	}
}
