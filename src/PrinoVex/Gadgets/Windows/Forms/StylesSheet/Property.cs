using System;
using System.Xml.Serialization;
namespace PrinoVex.Gadgets.Windows.Forms.StylesSheet
{
	/// <summary>
	/// One property of a style: the control's property name and its value as text, each read from
	/// its own tag.
	/// </summary>
	[Serializable]
	public class Property
	{
		[XmlElement("Name")]
		public string Name { get; set; }
		[XmlElement("Value")]
		public string Value { get; set; }
	}
}
