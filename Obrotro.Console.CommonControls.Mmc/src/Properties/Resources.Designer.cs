namespace Obrotro.Console.CommonControls.Mmc.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static global::System.Globalization.CultureInfo _culture;

        static Resources() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.Console.CommonControls.Mmc.Properties.Resources", typeof(Resources).Assembly);
        }

        private Resources() { }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        public static string InvalidNodeDescription => Resources.Raw.InvalidNodeDescription;

        public static string InvalidNodeDescriptionMessage(string typeName) {
            return string.Format(Culture, Resources.Raw.InvalidNodeDescriptionMessage, typeName);
        }

        public static string TraceScopeNodeMethod(string typeName, string methodName, string nodeName) {
            return string.Format(Culture, Resources.Raw.TraceScopeNodeMethod, typeName, methodName, nodeName);
        }

        public static string UnsupportedTypeError => Resources.Raw.UnsupportedTypeError;

        public static string ResultPaneContext_SetSelectionCommands_Selection => Resources.Raw.ResultPaneContext_SetSelectionCommands_Selection;

        public static string Button_ClearSearch => Resources.Raw.Button_ClearSearch;

        /// <summary>
        ///   Class containing the raw strings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {
            private Raw() { }

            public static string InvalidNodeDescription => Resources.ResourceManager.GetString("InvalidNodeDescription", Resources.Culture);

            public static string InvalidNodeDescriptionMessage => Resources.ResourceManager.GetString("InvalidNodeDescriptionMessage", Resources.Culture);

            public static string TraceScopeNodeMethod => Resources.ResourceManager.GetString("TraceScopeNodeMethod", Resources.Culture);

            public static string UnsupportedTypeError => Resources.ResourceManager.GetString("UnsupportedTypeError", Resources.Culture);

            public static string ResultPaneContext_SetSelectionCommands_Selection => Resources.ResourceManager.GetString("ResultPaneContext_SetSelectionCommands_Selection", Resources.Culture);

            public static string Button_ClearSearch => Resources.ResourceManager.GetString("Button_ClearSearch", Resources.Culture);
        }
    }

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ResourcesInstance {

        private static global::System.Resources.ResourceManager _resourceManager;

        private global::System.Globalization.CultureInfo _culture;
        private RawInstance _raw;

        /// <summary>
        ///   Returns the cached ResourceManagers instance used by this class.
        /// </summary>
        static ResourcesInstance() {
            _resourceManager = Resources.ResourceManager;
        }

        /// <summary>
        ///   Creates a new instance.
        /// </summary>
        public ResourcesInstance() {
            _raw = new RawInstance(this);
        }

        /// <summary>
        ///   Returns Advanced methods/properties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        /// <summary>
        ///   Returns Advanced methods/properties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        public string InvalidNodeDescription => Raw.InvalidNodeDescription;

        public string InvalidNodeDescriptionMessage(string typeName) {
            return string.Format(Culture, Raw.InvalidNodeDescriptionMessage
#pragma warning disable CS0618
, typeName /* [0] */
#pragma warning restore CS0618
);
        }

        public string TraceScopeNodeMethod(string typeName, string methodName, string nodeName) {
            return string.Format(Culture, Raw.TraceScopeNodeMethod
#pragma warning disable CS0618
, typeName /* [0] */, methodName /* [1] */, nodeName /* [2] */
#pragma warning restore CS0618
);
        }

        public string UnsupportedTypeError => Raw.UnsupportedTypeError;

        public string ResultPaneContext_SetSelectionCommands_Selection => Raw.ResultPaneContext_SetSelectionCommands_Selection;

        public string Button_ClearSearch => Raw.Button_ClearSearch;

        /// <summary>
        ///   Class containing the raw strings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance {
            public RawInstance(ResourcesInstance parent) {
                _parent = parent;
            }
            private ResourcesInstance _parent;

            public string InvalidNodeDescription => ResourcesInstance.ResourceManager.GetString("InvalidNodeDescription", _parent.Culture);

            public string InvalidNodeDescriptionMessage => ResourcesInstance.ResourceManager.GetString("InvalidNodeDescriptionMessage", _parent.Culture);

            public string TraceScopeNodeMethod => ResourcesInstance.ResourceManager.GetString("TraceScopeNodeMethod", _parent.Culture);

            public string UnsupportedTypeError => ResourcesInstance.ResourceManager.GetString("UnsupportedTypeError", _parent.Culture);

            public string ResultPaneContext_SetSelectionCommands_Selection => ResourcesInstance.ResourceManager.GetString("ResultPaneContext_SetSelectionCommands_Selection", _parent.Culture);

            public string Button_ClearSearch => ResourcesInstance.ResourceManager.GetString("Button_ClearSearch", _parent.Culture);
        }
    }
}
