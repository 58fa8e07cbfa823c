namespace Obrotro.Console.ActiveDirectoryInteraction.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [DebuggerNonUserCode]
    internal sealed class ActiveDirectoryInteractionStrings
    {
        private static ResourceManager _resourceManager;
        private static CultureInfo _culture;

        static ActiveDirectoryInteractionStrings()
        {
            _resourceManager = new ResourceManager("Obrotro.Console.ActiveDirectoryInteraction.Properties.ActiveDirectoryInteractionStrings", typeof(ActiveDirectoryInteractionStrings).Assembly);
        }

        private ActiveDirectoryInteractionStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public static string Error_UserAccountLookupFailed(string userName)
        {
            return string.Format(Culture, Raw.Error_UserAccountLookupFailed, new object[] { userName });
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class Raw
        {
            private Raw()
            {
            }

            public static string Error_UserAccountLookupFailed
            {
                get { return ActiveDirectoryInteractionStrings.ResourceManager.GetString("Error_UserAccountLookupFailed", ActiveDirectoryInteractionStrings.Culture); }
            }
        }
    }

    [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [DebuggerNonUserCode]
    internal sealed class ActiveDirectoryInteractionStringsInstance
    {
        private static ResourceManager _resourceManager;
        private CultureInfo _culture;
        private RawInstance _raw;

        static ActiveDirectoryInteractionStringsInstance()
        {
            _resourceManager = ActiveDirectoryInteractionStrings.ResourceManager;
        }

        public ActiveDirectoryInteractionStringsInstance()
        {
            _raw = new RawInstance(this);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RawInstance Raw
        {
            get { return _raw; }
        }

        public string Error_UserAccountLookupFailed(string userName)
        {
            return string.Format(Culture, Raw.Error_UserAccountLookupFailed, new object[] { userName });
        }

        [GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [DebuggerNonUserCode]
        public sealed class RawInstance
        {
            private ActiveDirectoryInteractionStringsInstance _parent;

            public RawInstance(ActiveDirectoryInteractionStringsInstance parent)
            {
                _parent = parent;
            }

            public string Error_UserAccountLookupFailed
            {
                get { return ActiveDirectoryInteractionStringsInstance.ResourceManager.GetString("Error_UserAccountLookupFailed", _parent.Culture); }
            }
        }
    }
}
