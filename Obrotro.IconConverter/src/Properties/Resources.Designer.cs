namespace Obrotro.IconConverter.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Texts of the icon converter, read from Resources.resx.
    /// </summary>
    internal sealed class Resources
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager("Obrotro.IconConverter.Properties.Resources", typeof(Resources).Assembly);

        private Resources()
        {
        }

        internal static CultureInfo Culture { get; set; }

        internal static string InvalidHeaderLength
        {
            get { return _resourceManager.GetString("InvalidHeaderLength", Culture); }
        }
    }
}
