using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Obrotro.GroupPolicy.Utilities.Properties
{
    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [DebuggerNonUserCode]
    internal sealed class ResourcesInstance
    {
        #region Fields

        private static ResourceManager _resourceManager;

        private CultureInfo _culture;

        private RawInstance _raw;

        #endregion

        #region Constructors

        static ResourcesInstance()
        {
            _resourceManager = Resources.ResourceManager;
        }

        public ResourcesInstance()
        {
            _raw = new RawInstance(this);
        }

        #endregion

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CultureInfo Culture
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RawInstance Raw
        {
            get
            {
                return _raw;
            }
        }

        public string ProductDisplayName_AD
        {
            get
            {
                return Raw.ProductDisplayName_AD;
            }
        }

        public string ProductDisplayName_XA
        {
            get
            {
                return Raw.ProductDisplayName_XA;
            }
        }

        public string ProductDisplayName_XD
        {
            get
            {
                return Raw.ProductDisplayName_XD;
            }
        }

        public string VersionDisplayName_XD5_0
        {
            get
            {
                return Raw.VersionDisplayName_XD5_0;
            }
        }

        public string VersionDisplayName_XD5_2
        {
            get
            {
                return Raw.VersionDisplayName_XD5_2;
            }
        }

        public string ClientIPErrorEmptyString
        {
            get
            {
                return Raw.ClientIPErrorEmptyString;
            }
        }

        public string ClientIPErrorInvalid
        {
            get
            {
                return Raw.ClientIPErrorInvalid;
            }
        }

        public string ClientNameErrorEmptyName
        {
            get
            {
                return Raw.ClientNameErrorEmptyName;
            }
        }

        public string ClientNameErrorInvalidName
        {
            get
            {
                return Raw.ClientNameErrorInvalidName;
            }
        }

        public string ClientNameValidCharacters
        {
            get
            {
                return Raw.ClientNameValidCharacters;
            }
        }

        public string VersionDisplayName_XD7_1_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_1_MS;
            }
        }

        public string VersionDisplayName_XD7_1_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_1_SS;
            }
        }

        public string VersionDisplayName_XD5_6
        {
            get
            {
                return Raw.VersionDisplayName_XD5_6;
            }
        }

        public string ListHeaderSeparator
        {
            get
            {
                return Raw.ListHeaderSeparator;
            }
        }

        public string ListItemSeparator
        {
            get
            {
                return Raw.ListItemSeparator;
            }
        }

        public string VersionDisplayName_AllVersions
        {
            get
            {
                return Raw.VersionDisplayName_AllVersions;
            }
        }

        public string VersionDisplayName_XD7_0_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_0_MS;
            }
        }

        public string VersionDisplayName_XD7_0_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_0_SS;
            }
        }

        public string ProductSeparator
        {
            get
            {
                return Raw.ProductSeparator;
            }
        }

        public string VersionDisplayName_XD7_5_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_5_MS;
            }
        }

        public string VersionDisplayName_XD7_5_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_5_SS;
            }
        }

        public string VersionDisplayName_XD7_6_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_6_MS;
            }
        }

        public string VersionDisplayName_XD7_6_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_6_SS;
            }
        }

        public string ClientIPErrorBadRange
        {
            get
            {
                return Raw.ClientIPErrorBadRange;
            }
        }

        public string ClientIPWarning
        {
            get
            {
                return Raw.ClientIPWarning;
            }
        }

        public string VersionDisplayName_XD7_7_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_7_MS;
            }
        }

        public string VersionDisplayName_XD7_7_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_7_SS;
            }
        }

        public string VersionDisplayName_XD7_8_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_8_MS;
            }
        }

        public string VersionDisplayName_XD7_8_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_8_SS;
            }
        }

        public string VersionDisplayName_XD7_9_MS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_9_MS;
            }
        }

        public string VersionDisplayName_XD7_9_SS
        {
            get
            {
                return Raw.VersionDisplayName_XD7_9_SS;
            }
        }

        #endregion

        #region Raw

        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [DebuggerNonUserCode]
        public sealed class RawInstance
        {
            #region Fields

            private ResourcesInstance _parent;

            #endregion

            #region Constructors

            public RawInstance(ResourcesInstance parent)
            {
                _parent = parent;
            }

            #endregion

            #region Properties

            public string ProductDisplayName_AD
            {
                get
                {
                    return ResourceManager.GetString("ProductDisplayName_AD", _parent.Culture);
                }
            }

            public string ProductDisplayName_XA
            {
                get
                {
                    return ResourceManager.GetString("ProductDisplayName_XA", _parent.Culture);
                }
            }

            public string ProductDisplayName_XD
            {
                get
                {
                    return ResourceManager.GetString("ProductDisplayName_XD", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD5_0
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD5_0", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD5_2
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD5_2", _parent.Culture);
                }
            }

            public string ClientIPErrorEmptyString
            {
                get
                {
                    return ResourceManager.GetString("ClientIPErrorEmptyString", _parent.Culture);
                }
            }

            public string ClientIPErrorInvalid
            {
                get
                {
                    return ResourceManager.GetString("ClientIPErrorInvalid", _parent.Culture);
                }
            }

            public string ClientNameErrorEmptyName
            {
                get
                {
                    return ResourceManager.GetString("ClientNameErrorEmptyName", _parent.Culture);
                }
            }

            public string ClientNameErrorInvalidName
            {
                get
                {
                    return ResourceManager.GetString("ClientNameErrorInvalidName", _parent.Culture);
                }
            }

            public string ClientNameValidCharacters
            {
                get
                {
                    return ResourceManager.GetString("ClientNameValidCharacters", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_1_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_1_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_1_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_1_SS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD5_6
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD5_6", _parent.Culture);
                }
            }

            public string ListHeaderSeparator
            {
                get
                {
                    return ResourceManager.GetString("ListHeaderSeparator", _parent.Culture);
                }
            }

            public string ListItemSeparator
            {
                get
                {
                    return ResourceManager.GetString("ListItemSeparator", _parent.Culture);
                }
            }

            public string VersionDisplayName_AllVersions
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_AllVersions", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_0_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_0_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_0_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_0_SS", _parent.Culture);
                }
            }

            public string ProductSeparator
            {
                get
                {
                    return ResourceManager.GetString("ProductSeparator", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_5_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_5_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_5_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_5_SS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_6_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_6_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_6_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_6_SS", _parent.Culture);
                }
            }

            public string ClientIPErrorBadRange
            {
                get
                {
                    return ResourceManager.GetString("ClientIPErrorBadRange", _parent.Culture);
                }
            }

            public string ClientIPWarning
            {
                get
                {
                    return ResourceManager.GetString("ClientIPWarning", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_7_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_7_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_7_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_7_SS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_8_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_8_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_8_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_8_SS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_9_MS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_9_MS", _parent.Culture);
                }
            }

            public string VersionDisplayName_XD7_9_SS
            {
                get
                {
                    return ResourceManager.GetString("VersionDisplayName_XD7_9_SS", _parent.Culture);
                }
            }

            #endregion
        }

        #endregion
    }
}
