/*
 * Supplies the templates view with its localized strings, looked up by key in the TemplatesView
 * resources of this assembly. Every lookup passes through one lazily created ResourceManager and
 * one static Culture that is shared with the nested Raw class. Plain labels are returned as
 * stored. Strings that need a value, such as a name or a list of characters, are filled by Format
 * using the same Culture, so changing Culture changes the language and the argument formatting
 * together.
 */
namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TemplatesView {
        
        /// <summary>
        /// Stays null until the first read of ResourceManager and is then kept for the rest of the
        /// process.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// A null value leaves the choice to the framework: the current UI culture for lookups and
        /// the current culture for formatting.
        /// </summary>
        private static global::System.Globalization.CultureInfo _culture;
        
        /// <summary>
        /// The class has no instances; all access goes through its static members.
        /// </summary>
        private TemplatesView() {
        }
        
        /// <summary>
        /// The embedded resource name must match this string exactly, including the "TemplatesView"
        /// spelling.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on the first lookup and reused after that, so it is never
                // rebuilt when Culture changes.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.TemplatesView", typeof(TemplatesView).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            // One assignment here affects every string read afterwards, through this class or
            // through Raw.
            set {
                _culture = value;
            }
        }
        
        /// <summary>
        /// Fills the placeholders using Culture. A missing key yields a null format, which makes
        /// string.Format throw ArgumentNullException, and an index beyond the supplied arguments
        /// throws FormatException.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }
        
        /// <summary>
        /// Texts with no arguments are passed through from Raw unformatted, so any braces they
        /// contain reach the view unchanged.
        /// </summary>
        public static string ObrotroTemplatesHeader {
            get {
                return Raw.ObrotroTemplatesHeader;
            }
        }
        
        public static string CreatePolicyButton {
            get {
                return Raw.CreatePolicyButton;
            }
        }
        
        public static string CustomTemplatesHeader {
            get {
                return Raw.CustomTemplatesHeader;
            }
        }
        
        /// <summary>
        /// Fills the DeleteTemplateQuestion template with the name of the item being deleted.
        /// </summary>
        public static string DeleteTemplateQuestion(string templateName) {
            // The template name becomes argument 0. For a stored text of the form "Delete {0}?",
            // the name Basic would give "Delete Basic?".
            return Format(Raw.DeleteTemplateQuestion, templateName);
        }
        
        /// <summary>
        /// The duplicate name is argument 0. This text is read from this class's own resources,
        /// separate from the policies view's string of the same key.
        /// </summary>
        public static string ErrorDupName(string dupName) {
            return Format(Raw.ErrorDupName, dupName);
        }
        
        /// <summary>
        /// The invalid characters arrive already joined into one string and fill argument 0.
        /// </summary>
        public static string ErrorInvalidCharacters(string invalidChars) {
            return Format(Raw.ErrorInvalidCharacters, invalidChars);
        }
        
        /// <summary>
        /// Read from Raw unformatted; no name is inserted because this message covers an empty
        /// name.
        /// </summary>
        public static string ErrorNoTemplateName {
            get {
                return Raw.ErrorNoTemplateName;
            }
        }
        
        public static string Information {
            get {
                return Raw.Information;
            }
        }
        
        public static string NoteText {
            get {
                return Raw.NoteText;
            }
        }
        
        public static string SettingsHeader {
            get {
                return Raw.SettingsHeader;
            }
        }
        
        public static string SubHeaderText {
            get {
                return Raw.SubHeaderText;
            }
        }
        
        /// <summary>
        /// This is a separate resource key from SubHeaderText, so each of the two can be localized
        /// on its own.
        /// </summary>
        public static string SubHeaderText2 {
            get {
                return Raw.SubHeaderText2;
            }
        }
        
        public static string SummaryHeader {
            get {
                return Raw.SummaryHeader;
            }
        }
        
        public static string TitleText {
            get {
                return Raw.TitleText;
            }
        }
        
        /// <summary>
        ///   A specific language string resource accessor for localized strings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        public class Raw {
            
            /// <summary>
            /// Members of Raw return the stored text with its placeholders still in place, or null
            /// when the key is absent. The private constructor keeps Raw static-only.
            /// </summary>
            private Raw() {
            }
            
            public static string ObrotroTemplatesHeader {
                get {
                    // Looked up again on every read; the ResourceManager keeps its own cache of
                    // loaded resources for each culture.
                    return ResourceManager.GetString("ObrotroTemplatesHeader", Culture);
                }
            }
            
            public static string CreatePolicyButton {
                get {
                    return ResourceManager.GetString("CreatePolicyButton", Culture);
                }
            }
            
            public static string CustomTemplatesHeader {
                get {
                    return ResourceManager.GetString("CustomTemplatesHeader", Culture);
                }
            }
            
            /// <summary>
            /// Raw template with a placeholder; format it through DeleteTemplateQuestion(string)
            /// rather than showing it directly.
            /// </summary>
            public static string DeleteTemplateQuestion {
                get {
                    // Read through Culture like every other key, so the placeholder text matches
                    // the language in which DeleteTemplateQuestion later formats it.
                    return ResourceManager.GetString("DeleteTemplateQuestion", Culture);
                }
            }
            
            public static string ErrorDupName {
                get {
                    return ResourceManager.GetString("ErrorDupName", Culture);
                }
            }
            
            public static string ErrorInvalidCharacters {
                get {
                    return ResourceManager.GetString("ErrorInvalidCharacters", Culture);
                }
            }
            
            public static string ErrorNoTemplateName {
                get {
                    return ResourceManager.GetString("ErrorNoTemplateName", Culture);
                }
            }
            
            public static string Information {
                get {
                    return ResourceManager.GetString("Information", Culture);
                }
            }
            
            public static string NoteText {
                get {
                    return ResourceManager.GetString("NoteText", Culture);
                }
            }
            
            public static string SettingsHeader {
                get {
                    return ResourceManager.GetString("SettingsHeader", Culture);
                }
            }
            
            public static string SubHeaderText {
                get {
                    return ResourceManager.GetString("SubHeaderText", Culture);
                }
            }
            
            public static string SubHeaderText2 {
                get {
                    return ResourceManager.GetString("SubHeaderText2", Culture);
                }
            }
            
            public static string SummaryHeader {
                get {
                    return ResourceManager.GetString("SummaryHeader", Culture);
                }
            }
            
            /// <summary>
            /// Like the other keys, the lookup name must match the resource entry exactly,
            /// including case; otherwise the result is null.
            /// </summary>
            public static string TitleText {
                get {
                    return ResourceManager.GetString("TitleText", Culture);
                }
            }
        }
    }
}
