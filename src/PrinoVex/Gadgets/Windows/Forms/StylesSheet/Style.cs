using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace PrinoVex.Gadgets.Windows.Forms.StylesSheet
{
	/// <summary>
	/// XML-serializable style entry: the name is read from an attribute and the properties from
	/// child elements.
	/// </summary>
	[Serializable]
	public class Style
	{
		private string name;
		private List<Property> properties;
		[XmlAttribute("Name")]
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.name;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.name = value;
			}
		}
		public List<Property> Properties
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.properties;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.properties = value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Style()
		{
			// Starts with an empty list, so a style with no properties applies nothing rather than
			// failing on null.
			this.properties = new List<Property>();
		}
	}
}
