namespace SSOXenAppPolicies.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [DebuggerNonUserCode, GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    internal class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;
        private static System.Globalization.CultureInfo _culture;

        private Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("SSOXenAppPolicies.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = manager;
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _culture;
            }
            set
            {
                _culture = value;
            }
        }

        public static string Format(string format, params object[] args)
        {
            return string.Format(Culture, format, args);
        }

        public static string EnableSSO_Name
        {
            get {
                return Raw.EnableSSO_Name;
            }
        }

        public static string EnableSSO_Explanation
        {
            get {
                return Raw.EnableSSO_Explanation;
            }
        }

        public static string EnableSSO_AllowedDescription
        {
            get {
                return Raw.EnableSSO_AllowedDescription;
            }
        }

        public static string EnableSSO_ProhibitedDescription
        {
            get {
                return Raw.EnableSSO_ProhibitedDescription;
            }
        }

        public static string CentralStoreServer_Name
        {
            get {
                return Raw.CentralStoreServer_Name;
            }
        }

        public static string CentralStoreServer_Explanation
        {
            get {
                return Raw.CentralStoreServer_Explanation;
            }
        }

        public static string Category_ServerSessionSettings
        {
            get {
                return Raw.Category_ServerSessionSettings;
            }
        }

        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367"), DebuggerNonUserCode]
        public class Raw
        {
            private Raw()
            {
            }

            public static string EnableSSO_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSSO_Name", Resources.Culture);
                }
            }

            public static string EnableSSO_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSSO_Explanation", Resources.Culture);
                }
            }

            public static string EnableSSO_AllowedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSSO_AllowedDescription", Resources.Culture);
                }
            }

            public static string EnableSSO_ProhibitedDescription
            {
                get
                {
                    return Resources.ResourceManager.GetString("EnableSSO_ProhibitedDescription", Resources.Culture);
                }
            }

            public static string CentralStoreServer_Name
            {
                get
                {
                    return Resources.ResourceManager.GetString("CentralStoreServer_Name", Resources.Culture);
                }
            }

            public static string CentralStoreServer_Explanation
            {
                get
                {
                    return Resources.ResourceManager.GetString("CentralStoreServer_Explanation", Resources.Culture);
                }
            }

            public static string Category_ServerSessionSettings
            {
                get
                {
                    return Resources.ResourceManager.GetString("Category_ServerSessionSettings", Resources.Culture);
                }
            }
        }
    }
}
