namespace Obrotro.GroupPolicy.Management.StudioUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class CommandNames {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        private CommandNames() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrotro.GroupPolicy.Management.StudioUI.Properties.CommandNames", typeof(CommandNames).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string Format(string format, params object[] args)
        {
            return string.Format(Culture, format, args);
        }

        public static string CompareCreatePolicy {
            get {
                return Raw.CompareCreatePolicy;
            }
        }

        public static string CompareEditColumns {
            get {
                return Raw.CompareEditColumns;
            }
        }

        public static string CompareExportTemplate {
            get {
                return Raw.CompareExportTemplate;
            }
        }

        public static string CompareShowCommon {
            get {
                return Raw.CompareShowCommon;
            }
        }

        public static string CompareShowSettings {
            get {
                return Raw.CompareShowSettings;
            }
        }

        public static string FiltersAssignFilter {
            get {
                return Raw.FiltersAssignFilter;
            }
        }

        public static string FiltersRemoveFilter {
            get {
                return Raw.FiltersRemoveFilter;
            }
        }

        public static string FiltersUpdateFilter {
            get {
                return Raw.FiltersUpdateFilter;
            }
        }

        public static string ModelingDeleteReport {
            get {
                return Raw.ModelingDeleteReport;
            }
        }

        public static string ModelingLaunchWizard {
            get {
                return Raw.ModelingLaunchWizard;
            }
        }

        public static string ModelingViewReport {
            get {
                return Raw.ModelingViewReport;
            }
        }

        public static string PoliciesCreatePolicy {
            get {
                return Raw.PoliciesCreatePolicy;
            }
        }

        public static string PoliciesDeletePolicy {
            get {
                return Raw.PoliciesDeletePolicy;
            }
        }

        public static string PoliciesDisablePolicy {
            get {
                return Raw.PoliciesDisablePolicy;
            }
        }

        public static string PoliciesEnablePolicy {
            get {
                return Raw.PoliciesEnablePolicy;
            }
        }

        public static string PoliciesHigherPriority {
            get {
                return Raw.PoliciesHigherPriority;
            }
        }

        public static string PoliciesLowerPriority {
            get {
                return Raw.PoliciesLowerPriority;
            }
        }

        public static string PoliciesSaveAsTemplate {
            get {
                return Raw.PoliciesSaveAsTemplate;
            }
        }

        public static string PoliciesUpdatePolicy {
            get {
                return Raw.PoliciesUpdatePolicy;
            }
        }

        public static string TemplatesCreatePolicy {
            get {
                return Raw.TemplatesCreatePolicy;
            }
        }

        public static string TemplatesCreateTemplate {
            get {
                return Raw.TemplatesCreateTemplate;
            }
        }

        public static string TemplatesDeleteTemplate {
            get {
                return Raw.TemplatesDeleteTemplate;
            }
        }

        public static string TemplatesExportTemplate {
            get {
                return Raw.TemplatesExportTemplate;
            }
        }

        public static string TemplatesImportTemplate {
            get {
                return Raw.TemplatesImportTemplate;
            }
        }

        public static string TemplatesUpdateTemplate {
            get {
                return Raw.TemplatesUpdateTemplate;
            }
        }

        public static string SettingsRemoveSetting {
            get {
                return Raw.SettingsRemoveSetting;
            }
        }

        public static string SettingsSelectSetting {
            get {
                return Raw.SettingsSelectSetting;
            }
        }

        public static string SettingsUpdateSetting {
            get {
                return Raw.SettingsUpdateSetting;
            }
        }

        public static string ViewVerbNoun {
            get {
                return Raw.ViewVerbNoun;
            }
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorEx", "1.0.3372.12367")]
        public class Raw {
            
            private Raw() {
            }

            public static string CompareCreatePolicy {
                get {
                    return ResourceManager.GetString("CompareCreatePolicy", resourceCulture);
                }
            }

            public static string CompareEditColumns {
                get {
                    return ResourceManager.GetString("CompareEditColumns", resourceCulture);
                }
            }

            public static string CompareExportTemplate {
                get {
                    return ResourceManager.GetString("CompareExportTemplate", resourceCulture);
                }
            }

            public static string CompareShowCommon {
                get {
                    return ResourceManager.GetString("CompareShowCommon", resourceCulture);
                }
            }

            public static string CompareShowSettings {
                get {
                    return ResourceManager.GetString("CompareShowSettings", resourceCulture);
                }
            }

            public static string FiltersAssignFilter {
                get {
                    return ResourceManager.GetString("FiltersAssignFilter", resourceCulture);
                }
            }

            public static string FiltersRemoveFilter {
                get {
                    return ResourceManager.GetString("FiltersRemoveFilter", resourceCulture);
                }
            }

            public static string FiltersUpdateFilter {
                get {
                    return ResourceManager.GetString("FiltersUpdateFilter", resourceCulture);
                }
            }

            public static string ModelingDeleteReport {
                get {
                    return ResourceManager.GetString("ModelingDeleteReport", resourceCulture);
                }
            }

            public static string ModelingLaunchWizard {
                get {
                    return ResourceManager.GetString("ModelingLaunchWizard", resourceCulture);
                }
            }

            public static string ModelingViewReport {
                get {
                    return ResourceManager.GetString("ModelingViewReport", resourceCulture);
                }
            }

            public static string PoliciesCreatePolicy {
                get {
                    return ResourceManager.GetString("PoliciesCreatePolicy", resourceCulture);
                }
            }

            public static string PoliciesDeletePolicy {
                get {
                    return ResourceManager.GetString("PoliciesDeletePolicy", resourceCulture);
                }
            }

            public static string PoliciesDisablePolicy {
                get {
                    return ResourceManager.GetString("PoliciesDisablePolicy", resourceCulture);
                }
            }

            public static string PoliciesEnablePolicy {
                get {
                    return ResourceManager.GetString("PoliciesEnablePolicy", resourceCulture);
                }
            }

            public static string PoliciesHigherPriority {
                get {
                    return ResourceManager.GetString("PoliciesHigherPriority", resourceCulture);
                }
            }

            public static string PoliciesLowerPriority {
                get {
                    return ResourceManager.GetString("PoliciesLowerPriority", resourceCulture);
                }
            }

            public static string PoliciesSaveAsTemplate {
                get {
                    return ResourceManager.GetString("PoliciesSaveAsTemplate", resourceCulture);
                }
            }

            public static string PoliciesUpdatePolicy {
                get {
                    return ResourceManager.GetString("PoliciesUpdatePolicy", resourceCulture);
                }
            }

            public static string TemplatesCreatePolicy {
                get {
                    return ResourceManager.GetString("TemplatesCreatePolicy", resourceCulture);
                }
            }

            public static string TemplatesCreateTemplate {
                get {
                    return ResourceManager.GetString("TemplatesCreateTemplate", resourceCulture);
                }
            }

            public static string TemplatesDeleteTemplate {
                get {
                    return ResourceManager.GetString("TemplatesDeleteTemplate", resourceCulture);
                }
            }

            public static string TemplatesExportTemplate {
                get {
                    return ResourceManager.GetString("TemplatesExportTemplate", resourceCulture);
                }
            }

            public static string TemplatesImportTemplate {
                get {
                    return ResourceManager.GetString("TemplatesImportTemplate", resourceCulture);
                }
            }

            public static string TemplatesUpdateTemplate {
                get {
                    return ResourceManager.GetString("TemplatesUpdateTemplate", resourceCulture);
                }
            }

            public static string SettingsRemoveSetting {
                get {
                    return ResourceManager.GetString("SettingsRemoveSetting", resourceCulture);
                }
            }

            public static string SettingsSelectSetting {
                get {
                    return ResourceManager.GetString("SettingsSelectSetting", resourceCulture);
                }
            }

            public static string SettingsUpdateSetting {
                get {
                    return ResourceManager.GetString("SettingsUpdateSetting", resourceCulture);
                }
            }

            public static string ViewVerbNoun {
                get {
                    return ResourceManager.GetString("ViewVerbNoun", resourceCulture);
                }
            }
        }
    }
}
