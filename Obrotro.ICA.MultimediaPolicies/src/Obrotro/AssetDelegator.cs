using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Obrotro
{
    /// <summary>
    /// Hands out the images shipped in this assembly's Images folder, by file name.
    /// </summary>
    public class AssetDelegator
    {
        private static readonly AssetDelegator instance = new AssetDelegator();

        public static AssetDelegator Instance
        {
            get { return instance; }
        }

        public ImageSource GetImage(string fileName)
        {
            return new BitmapImage(new Uri("pack://application:,,,/" + typeof(AssetDelegator).Assembly.GetName().Name + ";component/Images/" + fileName));
        }
    }
}
