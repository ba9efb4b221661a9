/*
 * Writes a default style sheet and a custom one, then loads both and applies styles to labels.
 * Where both files set a property, the custom value is expected to win. A property set only in the
 * defaults must still apply, and an unknown style must throw.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StyleSheets;
using Xunit;

namespace NAB2Outlook.Tests
{
    public class StyleSheetTests
    {
        /// <summary>
        /// Groups the (style, property, value) triples by style name, so each style is written
        /// once. For example, the two Heading triples become one Style element with two Property
        /// entries.
        /// </summary>
        private static string Sheet(params string[][] properties)
        {
            return "<StylesSheetFile><Styles>" + string.Concat(properties.GroupBy(p => p[0]).Select(style =>
                "<Style Name=\"" + style.Key + "\"><Properties>" + string.Concat(style.Select(p =>
                    "<Property><Name>" + p[1] + "</Name><Value>" + p[2] + "</Value></Property>")) + "</Properties></Style>")) +
                "</Styles></StylesSheetFile>";
        }

        [Fact]
        public void CustomStyleOverridesTheDefaultAndAnUnknownStyleIsReported()
        {
            StyleSheetLoader.StylePath = "custom";
            // The path is read back rather than reusing "custom", so the file is written wherever
            // the property resolves it.
            string custom = StyleSheetLoader.StylePath;
            // The defaults file goes at a path built from the test assembly's folder and four
            // ResourceStrings entries. The finally block deletes both files even when an assertion
            // fails.
            string defaults = Path.GetDirectoryName(typeof(StyleSheetLoader).Assembly.Location).Replace(ResourceStrings.Get(28946), "")
                + ResourceStrings.Get(28962) + ResourceStrings.Get(29016) + ResourceStrings.Get(29034);
            File.WriteAllText(defaults, Sheet(new[] { "Heading", "BackColor", "Blue" }, new[] { "Plain", "Text", "Plain" }));
            File.WriteAllText(custom, Sheet(new[] { "Heading", "BackColor", "Red" }, new[] { "Heading", "Text", "Custom" }));
            try
            {
                StyleSheetLoader loader = new StyleSheetLoader();
                loader.LoadStyleSheets();
                Label heading = new Label { Text = "before" };
                loader.ApplyStyle(heading, "Heading");
                // Red comes from the custom sheet, overriding the default Blue.
                Assert.Equal(Color.Red, heading.BackColor);
                Assert.Equal("Custom", heading.Text);
                Label plain = new Label { Text = "before" };
                loader.ApplyStyle(plain, "Plain");
                // Plain appears only in the defaults, so its Text still applies.
                Assert.Equal("Plain", plain.Text);
                Assert.Throws<PrinoVex.Gadgets.Windows.Forms.StylesSheet.StylesSheetException>(() => loader.ApplyStyle(new Label(), "Unknown"));
            }
            finally
            {
                File.Delete(defaults);
                File.Delete(custom);
            }
        }
    }
}
