/*
 * Reads a custom and a default XML style sheet into static tables keyed by style name, then
 * applies a named style's properties to a WinForms control through StylePropertySetter. All state
 * is static, so every instance shares the loaded sheets. Set StylePath first, because its setter
 * computes the directory that both sheet paths are built on. Call LoadStyleSheets before
 * ApplyStyle, because the lookup reads the tables that the load fills, and custom entries take
 * precedence over default ones.
 */
using System;
using System.Xml;
namespace StyleSheets
{
	internal class StyleSheetLoader
	{
		private static string stylePath;
		private static bool stylePathChanged;
		private static PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetFile defaultStyleSheet;
		private static PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetFile customStyleSheet;
		private static bool customStylesLoaded;
		private static string styleDirectory;
		private static System.Collections.Hashtable defaultStyles;
		private static System.Collections.Hashtable customStyles;
		static StyleSheetLoader()
		{
			StyleSheetLoader.stylePath = string.Empty;
			StyleSheetLoader.stylePathChanged = true;
			StyleSheetLoader.customStylesLoaded = false;
		}
		public static string StylePath
		{
			get
			{
				return StyleSheetLoader.stylePath;
			}
			set
			{
				if (StyleSheetLoader.stylePath != value)
				{
					StyleSheetLoader.stylePathChanged = true;
				}
				else
				{
					StyleSheetLoader.stylePathChanged = false;
				}
				// The directory is recomputed on every set: it is the running assembly's folder
				// with one resource substring removed and another one appended.
				string directory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
				StyleSheetLoader.styleDirectory = directory.Replace(ResourceStrings.Get(28946), "") + ResourceStrings.Get(28962);
				// Stores a full path rather than the name it was given: a name N becomes the style
				// directory, then a resource prefix, then N, then a resource suffix.
				StyleSheetLoader.stylePath = StyleSheetLoader.styleDirectory + ResourceStrings.Get(28968) + value + ResourceStrings.Get(28986);
			}
		}
		public void LoadStyleSheets()
		{
			// All file reading is skipped when the path is unchanged and a default sheet already
			// exists.
			if (StyleSheetLoader.stylePathChanged || StyleSheetLoader.defaultStyleSheet == null)
			{
				// With DTDs prohibited and the resolver cleared, a sheet that contains a DOCTYPE
				// fails with an XmlException, and no external resource is fetched during parsing.
				XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
				// When the path contains this marker no custom sheet is read, and custom styles from
				// an earlier load no longer apply.
				StyleSheetLoader.customStylesLoaded = false;
				if (!StyleSheetLoader.StylePath.Contains(ResourceStrings.Get(28998)))
				{
					StyleSheetLoader.customStyleSheet = new PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetFile();
					System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(StyleSheetLoader.customStyleSheet.GetType());
					// If the file is missing or the XML is invalid, the exception escapes here; an
					// opened reader is closed in finally.
					System.IO.TextReader textReader = new System.IO.StreamReader(StyleSheetLoader.StylePath);
					try
					{
						StyleSheetLoader.customStyleSheet = (PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetFile)xmlSerializer.Deserialize(XmlReader.Create(textReader, readerSettings));
					}
					finally
					{
						textReader.Close();
					}
					StyleSheetLoader.customStylesLoaded = true;
					// A fresh table replaces the previous one. The indexer overwrites an existing
					// key instead of throwing, so when two styles share a name, the later one in
					// the file wins.
					StyleSheetLoader.customStyles = new System.Collections.Hashtable();
					foreach (PrinoVex.Gadgets.Windows.Forms.StylesSheet.Style style in StyleSheetLoader.customStyleSheet.Styles)
					{
						StyleSheetLoader.customStyles[style.Name] = style;
					}
				}
				// The default sheet's path depends only on the directory, not on the name given to
				// StylePath, and the file is read again on every reload.
				string defaultStylePath = StyleSheetLoader.styleDirectory + ResourceStrings.Get(29016) + ResourceStrings.Get(29034);
				StyleSheetLoader.defaultStyleSheet = new PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetFile();
				System.Xml.Serialization.XmlSerializer xmlSerializer2 = new System.Xml.Serialization.XmlSerializer(StyleSheetLoader.defaultStyleSheet.GetType());
				// If this read fails, defaultStyleSheet is already a new empty object, while
				// defaultStyles still holds the previous table.
				System.IO.TextReader textReader2 = new System.IO.StreamReader(defaultStylePath);
				try
				{
					StyleSheetLoader.defaultStyleSheet = (PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetFile)xmlSerializer2.Deserialize(XmlReader.Create(textReader2, readerSettings));
				}
				finally
				{
					textReader2.Close();
				}
				StyleSheetLoader.defaultStyles = new System.Collections.Hashtable();
				foreach (PrinoVex.Gadgets.Windows.Forms.StylesSheet.Style style2 in StyleSheetLoader.defaultStyleSheet.Styles)
				{
					StyleSheetLoader.defaultStyles[style2.Name] = style2;
				}
			}
		}
		public void ApplyStyle(System.Windows.Forms.Control control, string styleName)
		{
			try
			{
				// An empty name applies nothing. A null name throws NullReferenceException here,
				// which the empty handler swallows, so it also applies nothing.
				if (!styleName.Equals(string.Empty))
				{
					PrinoVex.Gadgets.Windows.Forms.StylesSheet.Style style = this.FindStyle(styleName);
					if (style == null)
					{
						// This and the other style sheet exceptions reach the caller; other
						// exceptions are caught by the empty handler.
						throw new PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException(PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException.ExceptionType.StyleNotPresentInStylesSheetFile, styleName, control.Name, string.Empty, string.Empty);
					}
					PropertySetters.StylePropertySetter propertySetter = new PropertySetters.StylePropertySetter();
					// Properties are set in list order. If SetProperty throws anything other than
					// a style sheet exception, the remaining properties are skipped silently and
					// the control is left partly styled.
					foreach (PrinoVex.Gadgets.Windows.Forms.StylesSheet.Property current in style.Properties)
					{
						if (current.Name == null)
						{
							throw new PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException(PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException.ExceptionType.PropertyNameTagNotFound, styleName, string.Empty, string.Empty, string.Empty);
						}
						if (current.Value == null)
						{
							throw new PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException(PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException.ExceptionType.PropertyValueTagNotFound, styleName, string.Empty, current.Name, string.Empty);
						}
						propertySetter.SetProperty(styleName, control, current.Name, current.Value);
					}
				}
			}
			catch (System.Exception exception) when (!(exception is PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException))
			{
			}
		}
		private PrinoVex.Gadgets.Windows.Forms.StylesSheet.Style FindStyle(string styleName)
		{
			// A custom entry hides a default entry with the same name. A name found in neither
			// table makes the Hashtable indexer return null, which ApplyStyle reports as
			// StyleNotPresentInStylesSheetFile.
			if (StyleSheetLoader.customStylesLoaded && StyleSheetLoader.customStyles.Contains(styleName))
			{
				return (PrinoVex.Gadgets.Windows.Forms.StylesSheet.Style)StyleSheetLoader.customStyles[styleName];
			}
			return (PrinoVex.Gadgets.Windows.Forms.StylesSheet.Style)StyleSheetLoader.defaultStyles[styleName];
		}
	}
}
