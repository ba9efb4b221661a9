using System;
using System.Collections.Generic;
namespace PrinoVex.Gadgets.Windows.Forms.StylesSheet
{
	/// <summary>
	/// XML root of a style sheet file: the list of its styles.
	/// </summary>
	[Serializable]
	public class StylesSheetFile
	{
		public List<Style> Styles { get; set; } = new List<Style>();
	}
}
