/*
 * Holds one named style for XmlSerializer: the name maps to a Name attribute and the properties to
 * a list of name/value entries. The list starts empty rather than null, unless a caller replaces
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace PrinoVex.Gadgets.Windows.Forms.StylesSheet
{
	[Serializable]
	public class Style
	{
		private string name;
		private List<Property> properties;
		[XmlAttribute("Name")]
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		public List<Property> Properties
		{
			get
			{
				return this.properties;
			}
			set
			{
				this.properties = value;
			}
		}
		public Style()
		{
			this.properties = new List<Property>();
		}
	}
}
