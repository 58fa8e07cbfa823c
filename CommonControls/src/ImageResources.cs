/*
 * Exposes PNG images packed in the CommonControls assembly as BitmapSource properties. Each getter
 * builds a pack URI under Images/ and runs it through one shared ImageSourceConverter. Nothing is
 * cached here, so every read converts the resource again.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Obrotro.Console.CommonControls
{
    public static class ImageResources
    {
        #region Small Embedded Images

        /// <summary>
        /// Shared by all getters below; each one casts the converter's object result to
        /// BitmapSource.
        /// </summary>
        private static readonly ImageSourceConverter _converter = new ImageSourceConverter();
        /// <summary>
        /// Each file name is appended to this root. The URI resolves only when a property is read,
        /// so a misspelled name shows up at that read rather than at startup.
        /// </summary>
        private static string _uriRoot = @"pack://application:,,,/CommonControls;component/Images/";

        /// <summary>
        /// Every property follows one pattern: its name repeats the file name, with a leading
        /// underscore because the name starts with a digit.
        /// </summary>
        public static BitmapSource _000_Tick2_h32bit_11x12
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"000_Tick2_h32bit_11x12.png"); }
        }
        public static BitmapSource _075_Info_h32bit_16
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"075_Info_h32bit_16.png"); }
        }
        public static BitmapSource _000_Info3_h32bit_12
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"000_Info3_h32bit_12.png"); }
        }
        public static BitmapSource _001_SearchMagnify_h32bit_12x12
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"001_SearchMagnify_h32bit_12x12.png"); }
        }
        public static BitmapSource _000_Help_h32bit_32
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"000_Help_h32bit_32.png"); }
        }
        public static BitmapSource _075_Error_h32bit_16
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"075_Error_h32bit_16.png"); }
        }
        public static BitmapSource _000_RalveVan_h32bit_32
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"000_RalveVan_h32bit_32.png"); }
        }
        public static BitmapSource _000_Error_h32bit_12x12
        {
            get { return (BitmapSource)_converter.ConvertFrom(_uriRoot + @"000_Error_h32bit_12x12.png"); }
        }

        #endregion
    }
}
