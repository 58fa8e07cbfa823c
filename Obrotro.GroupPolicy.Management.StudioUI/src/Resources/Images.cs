/*
 * Exposes a 12x12 magnifier icon as a bitmap, converted from a pack URI that points into another
 * assembly's resources. Each read runs the conversion again, because nothing is cached.
 */
using System.Windows.Media.Imaging;

namespace Obrotro.GroupPolicy.Management.StudioUI.Resources
{
    public static class Images
    {
        private static readonly System.Windows.Media.ImageSourceConverter _converter = new System.Windows.Media.ImageSourceConverter();
        public static BitmapSource SearchMagnifyH32Bit12X12Icon
        {
            get
            {
                return (BitmapSource)_converter.ConvertFrom("pack://application:,,,/Obrotro.GroupPolicy.MXFrameworkWindowsControls;component/Images/001_SearchMagnify_h32bit_12x12.png");
            }
        }
    }
}
