namespace Obrotro.Console.Common.Properties
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Texts of the console libraries, read from CommonResources.resx.
    /// </summary>
    public sealed class CommonResources
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager("Obrotro.Console.Common.Properties.CommonResources", typeof(CommonResources).Assembly);

        private CommonResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture { get; set; }

        public static string Error_IncorrectColumnHeaders
        {
            get { return ResourceManager.GetString("Error_IncorrectColumnHeaders", Culture); }
        }

        public static string ExceptionHelper_Exception
        {
            get { return ResourceManager.GetString("ExceptionHelper_Exception", Culture); }
        }

        public static string ExceptionHelper_InnerException
        {
            get { return ResourceManager.GetString("ExceptionHelper_InnerException", Culture); }
        }

        public static string FileFilter_TxtFiles
        {
            get { return ResourceManager.GetString("FileFilter_TxtFiles", Culture); }
        }

        public static string GenericProgressOperation_GenericProgressOperation_PleaseWait
        {
            get { return ResourceManager.GetString("GenericProgressOperation_GenericProgressOperation_PleaseWait", Culture); }
        }

        public static string Wizard_FinishButtonDefaultText
        {
            get { return ResourceManager.GetString("Wizard_FinishButtonDefaultText", Culture); }
        }
    }
}
