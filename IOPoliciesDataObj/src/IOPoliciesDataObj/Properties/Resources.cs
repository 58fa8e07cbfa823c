namespace IOPoliciesDataObj.Properties
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class Resources
    {
        static Resources()
        {
            _resourceManager = new global::System.Resources.ResourceManager("IOPoliciesDataObj.Properties.Resources", typeof(global::IOPoliciesDataObj.Properties.Resources).Assembly);
        }

        private Resources()
        {
        }

#pragma warning disable 1591
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public static string Category_Ports
        {
            get { return Resources.Raw.Category_Ports; }
        }

        public static string TryMapToClientDriveLetter_Explanation
        {
            get { return Resources.Raw.TryMapToClientDriveLetter_Explanation; }
        }

        public static string TryMapToClientDriveLetter_Name
        {
            get { return Resources.Raw.TryMapToClientDriveLetter_Name; }
        }

        public static string AutoConnectClientComPorts_Explanation
        {
            get { return Resources.Raw.AutoConnectClientComPorts_Explanation; }
        }

        public static string AutoConnectClientComPorts_Name
        {
            get { return Resources.Raw.AutoConnectClientComPorts_Name; }
        }

        public static string AutoConnectClientLptPorts_Explanation
        {
            get { return Resources.Raw.AutoConnectClientLptPorts_Explanation; }
        }

        public static string AutoConnectClientLptPorts_Name
        {
            get { return Resources.Raw.AutoConnectClientLptPorts_Name; }
        }

        public static string Category_FileRedirection
        {
            get { return Resources.Raw.Category_FileRedirection; }
        }

        public static string AutoConnectClientComPorts_AllowedDescription
        {
            get { return Resources.Raw.AutoConnectClientComPorts_AllowedDescription; }
        }

        public static string AutoConnectClientComPorts_ProhibitedDescription
        {
            get { return Resources.Raw.AutoConnectClientComPorts_ProhibitedDescription; }
        }

        public static string AutoConnectClientLptPorts_AllowedDescription
        {
            get { return Resources.Raw.AutoConnectClientLptPorts_AllowedDescription; }
        }

        public static string AutoConnectClientLptPorts_ProhibitedDescription
        {
            get { return Resources.Raw.AutoConnectClientLptPorts_ProhibitedDescription; }
        }

        public static string TryMapToClientDriveLetter_AllowedDescription
        {
            get { return Resources.Raw.TryMapToClientDriveLetter_AllowedDescription; }
        }

        public static string TryMapToClientDriveLetter_ProhibitedDescription
        {
            get { return Resources.Raw.TryMapToClientDriveLetter_ProhibitedDescription; }
        }

        public static string Category_ICA
        {
            get { return Resources.Raw.Category_ICA; }
        }

        public static string Category_USBDevices
        {
            get { return Resources.Raw.Category_USBDevices; }
        }

        public static string AllowFileTransfer_Explanation
        {
            get { return Resources.Raw.AllowFileTransfer_Explanation; }
        }

        public static string AllowFileTransfer_Name
        {
            get { return Resources.Raw.AllowFileTransfer_Name; }
        }

        public static string AllowFileUpload_Explanation
        {
            get { return Resources.Raw.AllowFileUpload_Explanation; }
        }

        public static string AllowFileUpload_Name
        {
            get { return Resources.Raw.AllowFileUpload_Name; }
        }

        public static string AllowFileDownload_Explanation
        {
            get { return Resources.Raw.AllowFileDownload_Explanation; }
        }

        public static string AllowFileDownload_Name
        {
            get { return Resources.Raw.AllowFileDownload_Name; }
        }


#pragma warning restore 1591

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class Raw
        {
            private Raw()
            {
            }

#pragma warning disable 1591
            public static string Category_Ports
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("Category_Ports", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string TryMapToClientDriveLetter_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("TryMapToClientDriveLetter_Explanation", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string TryMapToClientDriveLetter_Name
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("TryMapToClientDriveLetter_Name", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientComPorts_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientComPorts_Explanation", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientComPorts_Name
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientComPorts_Name", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientLptPorts_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientLptPorts_Explanation", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientLptPorts_Name
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientLptPorts_Name", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string Category_FileRedirection
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("Category_FileRedirection", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientComPorts_AllowedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientComPorts_AllowedDescription", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientComPorts_ProhibitedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientComPorts_ProhibitedDescription", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientLptPorts_AllowedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientLptPorts_AllowedDescription", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AutoConnectClientLptPorts_ProhibitedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AutoConnectClientLptPorts_ProhibitedDescription", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string TryMapToClientDriveLetter_AllowedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("TryMapToClientDriveLetter_AllowedDescription", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string TryMapToClientDriveLetter_ProhibitedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("TryMapToClientDriveLetter_ProhibitedDescription", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string Category_ICA
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("Category_ICA", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string Category_USBDevices
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("Category_USBDevices", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AllowFileTransfer_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AllowFileTransfer_Explanation", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AllowFileTransfer_Name
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AllowFileTransfer_Name", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AllowFileUpload_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AllowFileUpload_Explanation", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AllowFileUpload_Name
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AllowFileUpload_Name", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AllowFileDownload_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AllowFileDownload_Explanation", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }

            public static string AllowFileDownload_Name
            {
                get { return global::IOPoliciesDataObj.Properties.Resources.ResourceManager.GetString("AllowFileDownload_Name", global::IOPoliciesDataObj.Properties.Resources.Culture); }
            }


#pragma warning restore 1591
        }

        private static global::System.Resources.ResourceManager _resourceManager;
        private static global::System.Globalization.CultureInfo _culture;
    }
}
