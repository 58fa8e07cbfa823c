/*
 * Serves the new-template wizard's localized strings through static members only; both classes
 * have private constructors, so neither is instantiated. The nested Raw class reads each key from
 * a resource manager that is created on first access, using one static Culture for all callers.
 * Outer members return Raw's text directly, except DefaultTemplateName and WindowTitle_Policy,
 * which pass it through Format to fill in an argument. Setting Culture changes every later lookup
 * and formatting call made through these classes.
 */
namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    internal class NewTemplateWizard {
        
        /// <summary>
        /// Null until ResourceManager is first read; that getter then builds the manager and keeps
        /// it here.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// One culture for every caller, null until set. While it is null, lookups use the thread's
        /// UI culture and formatting uses the thread's culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _culture;
        
        private NewTemplateWizard() {
        }
        
        /// <summary>
        /// Returns each resource text as stored, with any placeholders unfilled. Callers who want a
        /// finished DefaultTemplateName or WindowTitle_Policy must use the outer methods.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class Raw {
            
            private Raw() {
            }

            /// <summary>
            /// Each getter uses the property name as the key and reads Culture on every call, so a
            /// change to Culture takes effect at once.
            /// </summary>
            public static string DefaultTemplateName {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("DefaultTemplateName", NewTemplateWizard.Culture);
                }
            }

            public static string DefaultWindowTitle {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("DefaultWindowTitle", NewTemplateWizard.Culture);
                }
            }

            public static string SettingsPageTitle {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SettingsPageTitle", NewTemplateWizard.Culture);
                }
            }

            public static string SettingsPage_Header {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SettingsPage_Header", NewTemplateWizard.Culture);
                }
            }

            public static string SummaryPageTitle {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SummaryPageTitle", NewTemplateWizard.Culture);
                }
            }

            public static string SummaryPage_DescriptionLabel {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SummaryPage_DescriptionLabel", NewTemplateWizard.Culture);
                }
            }

            public static string SummaryPage_Header {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SummaryPage_Header", NewTemplateWizard.Culture);
                }
            }

            public static string SummaryPage_Information {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SummaryPage_Information", NewTemplateWizard.Culture);
                }
            }

            public static string SummaryPage_NameLabel {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("SummaryPage_NameLabel", NewTemplateWizard.Culture);
                }
            }

            public static string WindowTitle_EditTemplate {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("WindowTitle_EditTemplate", NewTemplateWizard.Culture);
                }
            }

            public static string WindowTitle_Policy {
                get {
                    return NewTemplateWizard.ResourceManager.GetString("WindowTitle_Policy", NewTemplateWizard.Culture);
                }
            }
        }
        
        /// <summary>
        /// Creates the manager on first read from the named base in this assembly and reuses it
        /// afterwards. If no resources match that base name, GetString throws
        /// MissingManifestResourceException.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.NewTemplateWizard", typeof(NewTemplateWizard).Assembly);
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
            set {
                _culture = value;
            }
        }

        /// <summary>
        /// Formats with the shared Culture. A null format string, which GetString returns when a
        /// key is missing, makes string.Format throw.
        /// </summary>
        public static string Format(string format, params object[] args) {
            return string.Format(Culture, format, args);
        }

        /// <summary>
        /// Fills the stored name's placeholder with index, formatted under Culture. For example, a
        /// stored text of "Template {0}" with index 2 gives "Template 2".
        /// </summary>
        public static string DefaultTemplateName(int index) {
            return Format(Raw.DefaultTemplateName, index);
        }

        public static string DefaultWindowTitle {
            get {
                return Raw.DefaultWindowTitle;
            }
        }

        public static string SettingsPageTitle {
            get {
                return Raw.SettingsPageTitle;
            }
        }

        public static string SettingsPage_Header {
            get {
                return Raw.SettingsPage_Header;
            }
        }

        public static string SummaryPageTitle {
            get {
                return Raw.SummaryPageTitle;
            }
        }

        public static string SummaryPage_DescriptionLabel {
            get {
                return Raw.SummaryPage_DescriptionLabel;
            }
        }

        public static string SummaryPage_Header {
            get {
                return Raw.SummaryPage_Header;
            }
        }

        public static string SummaryPage_Information {
            get {
                return Raw.SummaryPage_Information;
            }
        }

        public static string SummaryPage_NameLabel {
            get {
                return Raw.SummaryPage_NameLabel;
            }
        }

        public static string WindowTitle_EditTemplate {
            get {
                return Raw.WindowTitle_EditTemplate;
            }
        }

        /// <summary>
        /// Places policy into the stored title's placeholder through Format. A null policy is
        /// formatted as empty text.
        /// </summary>
        public static string WindowTitle_Policy(string policy) {
            return Format(Raw.WindowTitle_Policy, policy);
        }
    }
}
