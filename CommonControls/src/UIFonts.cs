using System.Windows.Media;

using Obrotro.Console.CommonControls.Properties;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Provides properties to retrieve the fonts used by the user interface
    /// </summary>
    public static class UIFonts
    {
        private static readonly FontFamilyConverter _fontFamilyConverter = new FontFamilyConverter();

        public static FontFamily BaseFont
        {
            // Each read parses the resource string again and returns a new FontFamily.
            get { return (FontFamily) _fontFamilyConverter.ConvertFrom(ControlResources.BaseFont); }
        }
    }
}
