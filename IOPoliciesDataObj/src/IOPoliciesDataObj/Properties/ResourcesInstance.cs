namespace IOPoliciesDataObj.Properties
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class ResourcesInstance
    {
        static ResourcesInstance()
        {
            _resourceManager = global::IOPoliciesDataObj.Properties.Resources.ResourceManager;
        }

        public ResourcesInstance()
        {
            _raw = new global::IOPoliciesDataObj.Properties.ResourcesInstance.RawInstance(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::IOPoliciesDataObj.Properties.ResourcesInstance.RawInstance Raw
        {
            get { return _raw; }
        }

        public string Category_Ports
        {
            get { return this.Raw.Category_Ports; }
        }

        public string TryMapToClientDriveLetter_Explanation
        {
            get { return this.Raw.TryMapToClientDriveLetter_Explanation; }
        }

        public string TryMapToClientDriveLetter_Name
        {
            get { return this.Raw.TryMapToClientDriveLetter_Name; }
        }

        public string AutoConnectClientComPorts_Explanation
        {
            get { return this.Raw.AutoConnectClientComPorts_Explanation; }
        }

        public string AutoConnectClientComPorts_Name
        {
            get { return this.Raw.AutoConnectClientComPorts_Name; }
        }

        public string AutoConnectClientLptPorts_Explanation
        {
            get { return this.Raw.AutoConnectClientLptPorts_Explanation; }
        }

        public string AutoConnectClientLptPorts_Name
        {
            get { return this.Raw.AutoConnectClientLptPorts_Name; }
        }

        public string Category_FileRedirection
        {
            get { return this.Raw.Category_FileRedirection; }
        }

        public string AutoConnectClientComPorts_AllowedDescription
        {
            get { return this.Raw.AutoConnectClientComPorts_AllowedDescription; }
        }

        public string AutoConnectClientComPorts_ProhibitedDescription
        {
            get { return this.Raw.AutoConnectClientComPorts_ProhibitedDescription; }
        }

        public string AutoConnectClientLptPorts_AllowedDescription
        {
            get { return this.Raw.AutoConnectClientLptPorts_AllowedDescription; }
        }

        public string AutoConnectClientLptPorts_ProhibitedDescription
        {
            get { return this.Raw.AutoConnectClientLptPorts_ProhibitedDescription; }
        }

        public string TryMapToClientDriveLetter_AllowedDescription
        {
            get { return this.Raw.TryMapToClientDriveLetter_AllowedDescription; }
        }

        public string TryMapToClientDriveLetter_ProhibitedDescription
        {
            get { return this.Raw.TryMapToClientDriveLetter_ProhibitedDescription; }
        }

        public string Category_ICA
        {
            get { return this.Raw.Category_ICA; }
        }

        public string Category_USBDevices
        {
            get { return this.Raw.Category_USBDevices; }
        }

        public string AllowFileTransfer_Explanation
        {
            get { return this.Raw.AllowFileTransfer_Explanation; }
        }

        public string AllowFileTransfer_Name
        {
            get { return this.Raw.AllowFileTransfer_Name; }
        }

        public string AllowFileUpload_Explanation
        {
            get { return this.Raw.AllowFileUpload_Explanation; }
        }

        public string AllowFileUpload_Name
        {
            get { return this.Raw.AllowFileUpload_Name; }
        }

        public string AllowFileDownload_Explanation
        {
            get { return this.Raw.AllowFileDownload_Explanation; }
        }

        public string AllowFileDownload_Name
        {
            get { return this.Raw.AllowFileDownload_Name; }
        }


        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class RawInstance
        {
            public RawInstance(global::IOPoliciesDataObj.Properties.ResourcesInstance parent)
            {
                this._parent = parent;
            }

#pragma warning disable 1591
            public string Category_Ports
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_Ports", this._parent.Culture); }
            }

            public string TryMapToClientDriveLetter_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("TryMapToClientDriveLetter_Explanation", this._parent.Culture); }
            }

            public string TryMapToClientDriveLetter_Name
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("TryMapToClientDriveLetter_Name", this._parent.Culture); }
            }

            public string AutoConnectClientComPorts_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientComPorts_Explanation", this._parent.Culture); }
            }

            public string AutoConnectClientComPorts_Name
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientComPorts_Name", this._parent.Culture); }
            }

            public string AutoConnectClientLptPorts_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientLptPorts_Explanation", this._parent.Culture); }
            }

            public string AutoConnectClientLptPorts_Name
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientLptPorts_Name", this._parent.Culture); }
            }

            public string Category_FileRedirection
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_FileRedirection", this._parent.Culture); }
            }

            public string AutoConnectClientComPorts_AllowedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientComPorts_AllowedDescription", this._parent.Culture); }
            }

            public string AutoConnectClientComPorts_ProhibitedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientComPorts_ProhibitedDescription", this._parent.Culture); }
            }

            public string AutoConnectClientLptPorts_AllowedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientLptPorts_AllowedDescription", this._parent.Culture); }
            }

            public string AutoConnectClientLptPorts_ProhibitedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AutoConnectClientLptPorts_ProhibitedDescription", this._parent.Culture); }
            }

            public string TryMapToClientDriveLetter_AllowedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("TryMapToClientDriveLetter_AllowedDescription", this._parent.Culture); }
            }

            public string TryMapToClientDriveLetter_ProhibitedDescription
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("TryMapToClientDriveLetter_ProhibitedDescription", this._parent.Culture); }
            }

            public string Category_ICA
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_ICA", this._parent.Culture); }
            }

            public string Category_USBDevices
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("Category_USBDevices", this._parent.Culture); }
            }

            public string AllowFileTransfer_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowFileTransfer_Explanation", this._parent.Culture); }
            }

            public string AllowFileTransfer_Name
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowFileTransfer_Name", this._parent.Culture); }
            }

            public string AllowFileUpload_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowFileUpload_Explanation", this._parent.Culture); }
            }

            public string AllowFileUpload_Name
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowFileUpload_Name", this._parent.Culture); }
            }

            public string AllowFileDownload_Explanation
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowFileDownload_Explanation", this._parent.Culture); }
            }

            public string AllowFileDownload_Name
            {
                get { return global::IOPoliciesDataObj.Properties.ResourcesInstance.ResourceManager.GetString("AllowFileDownload_Name", this._parent.Culture); }
            }


#pragma warning restore 1591

            private global::IOPoliciesDataObj.Properties.ResourcesInstance _parent;
        }

        private static global::System.Resources.ResourceManager _resourceManager;
        private global::System.Globalization.CultureInfo _culture;
        private global::IOPoliciesDataObj.Properties.ResourcesInstance.RawInstance _raw;
    }
}
