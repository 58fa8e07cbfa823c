/*
 * Gives per-key, culture-aware access to localized strings held in a shared ResourceManager. Each
 * outer property forwards to the nested RawInstance, whose matching property looks the text up by
 * a literal key. That lookup uses the owning instance's Culture as it stands at the moment of the
 * read. The ResourceManager is taken once from the Resources class and shared by all instances,
 * while Culture belongs to each instance, so two instances can read the same keys for different
 * cultures. Nothing is cached, so every get is a fresh lookup.
 */
namespace Obrotro.RalveVan.VirtualDesktopAgent.Properties {
    /// <summary>
    /// Debuggers that honour this attribute step over these members instead of into them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class ResourcesInstance {

        /// <summary>
        /// Static and set only in the static constructor, so every instance and every RawInstance
        /// uses this one manager.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// Starts as null. GetString given a null culture uses the current thread's UI culture, so
        /// an instance with no Culture set follows the thread.
        /// </summary>
        private global::System.Globalization.CultureInfo _culture;

        /// <summary>
        /// Assigned only in the constructor and never replaced, so Raw is not null on any
        /// constructed instance.
        /// </summary>
        private RawInstance _raw;

        /// <summary>
        /// Runs once, before the type is first used, and copies the reference from
        /// Resources.ResourceManager. This class keeps that reference from then on.
        /// </summary>
        static ResourcesInstance() {
            _resourceManager = Resources.ResourceManager;
        }

        /// <summary>
        /// Passes this so that the RawInstance reads this instance's Culture at each lookup.
        /// </summary>
        public ResourcesInstance() {
            _raw = new RawInstance(this);
        }

        /// <summary>
        /// Hidden from default member lists in editors that honour EditorBrowsableState.Advanced.
        /// It returns the shared field, not a new manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }

        /// <summary>
        /// Lets callers reach the lookups directly; the outer properties add nothing to what these
        /// return.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            get {
                return _raw;
            }
        }

        /// <summary>
        /// Every outer property in this class returns the RawInstance property of the same name, so
        /// the key actually used is the literal in RawInstance, not this property's name.
        /// </summary>
        public string Category_VirtualDesktopAgent {
            get {
                return Raw.Category_VirtualDesktopAgent;
            }
        }

        /// <summary>
        /// Example: with Culture set to fr-FR, this read becomes
        /// GetString("ControllerSIDs_Explanation", fr-FR). If fr-FR has no entry, the manager falls
        /// back to fr and then to the neutral resources.
        /// </summary>
        public string ControllerSIDs_Explanation {
            get {
                return Raw.ControllerSIDs_Explanation;
            }
        }

        /// <summary>
        /// No getter checks that a Name and an Explanation exist as a pair; each returns
        /// independently, so one may be null while the other is not.
        /// </summary>
        public string ControllerSIDs_Name {
            get {
                return Raw.ControllerSIDs_Name;
            }
        }

        public string Controllers_Explanation {
            get {
                return Raw.Controllers_Explanation;
            }
        }

        public string Controllers_Name {
            get {
                return Raw.Controllers_Name;
            }
        }

        /// <summary>
        /// Two reads in a row can return different text if Culture changes between them, since each
        /// read is its own lookup.
        /// </summary>
        public string Controllers_Validation {
            get {
                return Raw.Controllers_Validation;
            }
        }

        /// <summary>
        /// This key spells Controller_SIDs with an underscore, while the Name and Explanation keys
        /// spell ControllerSIDs. Each lookup uses its literal exactly as written.
        /// </summary>
        public string Controller_SIDs_Validation {
            get {
                return Raw.Controller_SIDs_Validation;
            }
        }

        /// <summary>
        /// Forwarding adds no null handling. Whatever GetString returns, including null for a key
        /// found in no resource set, reaches the caller unchanged.
        /// </summary>
        public string ControllerRegistrationPort_Explanation {
            get {
                return Raw.ControllerRegistrationPort_Explanation;
            }
        }

        public string ControllerRegistrationPort_Name {
            get {
                return Raw.ControllerRegistrationPort_Name;
            }
        }

        public string ControllerRegistrationPort_Validation {
            get {
                return Raw.ControllerRegistrationPort_Validation;
            }
        }

        /// <summary>
        /// Culture is read through the parent when the getter runs, so a Culture set after
        /// construction applies here too.
        /// </summary>
        public string SiteGUID_Explanation {
            get {
                return Raw.SiteGUID_Explanation;
            }
        }

        /// <summary>
        /// The SiteGUID keys are text lookups only; nothing here parses or checks a GUID.
        /// </summary>
        public string SiteGUID_Name {
            get {
                return Raw.SiteGUID_Name;
            }
        }

        public string SiteGUID_Validation {
            get {
                return Raw.SiteGUID_Validation;
            }
        }

        /// <summary>
        /// NeedRalveVanSnapin and NoRalveVanSnapin are separate keys with separate lookups; reading
        /// one neither loads nor checks the other.
        /// </summary>
        public string NeedRalveVanSnapin {
            get {
                return Raw.NeedRalveVanSnapin;
            }
        }

        public string NoRalveVanSnapin {
            get {
                return Raw.NoRalveVanSnapin;
            }
        }

        /// <summary>
        /// These two keys have no setting prefix and are returned exactly as stored, since no
        /// string.Format call is made in this class.
        /// </summary>
        public string Validation_InvalidPercentage {
            get {
                return Raw.Validation_InvalidPercentage;
            }
        }

        public string Validation_MustBePositive {
            get {
                return Raw.Validation_MustBePositive;
            }
        }

        /// <summary>
        /// The IPv6 netmask group has Name, Explanation, Validation and FormatError keys, four
        /// separate entries that are each fetched on their own.
        /// </summary>
        public string ControllerRegistrationIPv6Netmask_Explanation {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_Explanation;
            }
        }

        public string ControllerRegistrationIPv6Netmask_FormatError {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_FormatError;
            }
        }

        public string ControllerRegistrationIPv6Netmask_Name {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_Name;
            }
        }

        /// <summary>
        /// Shares its prefix with the OnlyUseIPv6ControllerRegistration setting class in this
        /// namespace, but neither refers to the other. The link is by naming only, so renaming one
        /// leaves the other untouched.
        /// </summary>
        public string OnlyUseIPv6ControllerRegistration_Name {
            get {
                return Raw.OnlyUseIPv6ControllerRegistration_Name;
            }
        }

        public string OnlyUseIPv6ControllerRegistration_Explanation {
            get {
                return Raw.OnlyUseIPv6ControllerRegistration_Explanation;
            }
        }

        public string ControllerRegistrationIPv6Netmask_Validation {
            get {
                return Raw.ControllerRegistrationIPv6Netmask_Validation;
            }
        }

        /// <summary>
        /// The EnableAutoUpdateOfControllers setting's metadata records the same text as
        /// Template.InternalName, yet that class never reads this property.
        /// </summary>
        public string EnableAutoUpdateOfControllers_Explanation {
            get {
                return Raw.EnableAutoUpdateOfControllers_Explanation;
            }
        }

        public string EnableAutoUpdateOfControllers_Name {
            get {
                return Raw.EnableAutoUpdateOfControllers_Name;
            }
        }

        /// <summary>
        /// Like Category_VirtualDesktopAgent and Category_Monitoring, these category keys are plain
        /// lookups. No code in this class links any of them to the ObrotroCategory metadata value
        /// "VirtualDesktopAgent".
        /// </summary>
        public string Category_CPUUsageMonitoring {
            get {
                return Raw.Category_CPUUsageMonitoring;
            }
        }

        public string Category_ICALatencyMonitoring {
            get {
                return Raw.Category_ICALatencyMonitoring;
            }
        }

        public string Category_ProfileLoadTimeMonitoring {
            get {
                return Raw.Category_ProfileLoadTimeMonitoring;
            }
        }

        /// <summary>
        /// The CPU usage keys come as Enable, Period and Threshold pairs of Name and Explanation.
        /// Their Units keys follow further down, starting at CPUUsageMonitoring_Period_Units.
        /// </summary>
        public string CPUUsageMonitoring_Enable_Explanation {
            get {
                return Raw.CPUUsageMonitoring_Enable_Explanation;
            }
        }

        /// <summary>
        /// Sharing one ResourcesInstance across threads also shares its Culture, so a Culture set
        /// on one thread changes what this returns on another.
        /// </summary>
        public string CPUUsageMonitoring_Enable_Name {
            get {
                return Raw.CPUUsageMonitoring_Enable_Name;
            }
        }

        public string CPUUsageMonitoring_Period_Explanation {
            get {
                return Raw.CPUUsageMonitoring_Period_Explanation;
            }
        }

        public string CPUUsageMonitoring_Period_Name {
            get {
                return Raw.CPUUsageMonitoring_Period_Name;
            }
        }

        public string CPUUsageMonitoring_Threshold_Explanation {
            get {
                return Raw.CPUUsageMonitoring_Threshold_Explanation;
            }
        }

        public string CPUUsageMonitoring_Threshold_Name {
            get {
                return Raw.CPUUsageMonitoring_Threshold_Name;
            }
        }

        /// <summary>
        /// Same layout as the CPU usage block, but each property is written out separately, so a
        /// change to one block's keys does not carry over to the ICA latency keys.
        /// </summary>
        public string ICALatencyMonitoring_Enable_Explanation {
            get {
                return Raw.ICALatencyMonitoring_Enable_Explanation;
            }
        }

        public string ICALatencyMonitoring_Enable_Name {
            get {
                return Raw.ICALatencyMonitoring_Enable_Name;
            }
        }

        public string ICALatencyMonitoring_Period_Explanation {
            get {
                return Raw.ICALatencyMonitoring_Period_Explanation;
            }
        }

        public string ICALatencyMonitoring_Period_Name {
            get {
                return Raw.ICALatencyMonitoring_Period_Name;
            }
        }

        public string ICALatencyMonitoring_Threshold_Explanation {
            get {
                return Raw.ICALatencyMonitoring_Threshold_Explanation;
            }
        }

        public string ICALatencyMonitoring_Threshold_Name {
            get {
                return Raw.ICALatencyMonitoring_Threshold_Name;
            }
        }

        /// <summary>
        /// Profile load time has Enable and Threshold keys only, with no Period pair. Adding a key
        /// needs both an outer property here and a RawInstance property with the literal key.
        /// </summary>
        public string ProfileLoadTimeMonitoring_Enable_Explanation {
            get {
                return Raw.ProfileLoadTimeMonitoring_Enable_Explanation;
            }
        }

        public string ProfileLoadTimeMonitoring_Enable_Name {
            get {
                return Raw.ProfileLoadTimeMonitoring_Enable_Name;
            }
        }

        public string ProfileLoadTimeMonitoring_Threshold_Explanation {
            get {
                return Raw.ProfileLoadTimeMonitoring_Threshold_Explanation;
            }
        }

        public string ProfileLoadTimeMonitoring_Threshold_Name {
            get {
                return Raw.ProfileLoadTimeMonitoring_Threshold_Name;
            }
        }

        /// <summary>
        /// Units keys exist for Period and Threshold only, not for Enable, and
        /// ProfileLoadTimeMonitoring has a single Threshold_Units key.
        /// </summary>
        public string CPUUsageMonitoring_Period_Units {
            get {
                return Raw.CPUUsageMonitoring_Period_Units;
            }
        }

        public string CPUUsageMonitoring_Threshold_Units {
            get {
                return Raw.CPUUsageMonitoring_Threshold_Units;
            }
        }

        public string ICALatencyMonitoring_Period_Units {
            get {
                return Raw.ICALatencyMonitoring_Period_Units;
            }
        }

        public string ICALatencyMonitoring_Threshold_Units {
            get {
                return Raw.ICALatencyMonitoring_Threshold_Units;
            }
        }

        public string ProfileLoadTimeMonitoring_Threshold_Units {
            get {
                return Raw.ProfileLoadTimeMonitoring_Threshold_Units;
            }
        }

        /// <summary>
        /// Example: with Culture left null on a thread whose UI culture is de-DE, this reads the
        /// de-DE entry for ApplicationStartDetails_Explanation, then de, then the neutral text.
        /// </summary>
        public string ApplicationStartDetails_Explanation {
            get {
                return Raw.ApplicationStartDetails_Explanation;
            }
        }

        public string ApplicationStartDetails_Name {
            get {
                return Raw.ApplicationStartDetails_Name;
            }
        }

        /// <summary>
        /// GetString throws InvalidOperationException if a key such as Category_AppLibrary holds a
        /// non-string resource, and this getter does not catch it.
        /// </summary>
        public string Category_AppLibrary {
            get {
                return Raw.Category_AppLibrary;
            }
        }

        public string IsolationGroup_Explanation {
            get {
                return Raw.IsolationGroup_Explanation;
            }
        }

        /// <summary>
        /// The thread's UI culture is consulted only while Culture is null. Once Culture is set,
        /// the thread's culture no longer affects this or any other getter on the instance.
        /// </summary>
        public string IsolationGroup_Name {
            get {
                return Raw.IsolationGroup_Name;
            }
        }

        /// <summary>
        /// EnableProcessMonitoring and EnableResourceMonitoring each have a Name and an Explanation
        /// key but no Validation key, so nothing here supplies validation text for them.
        /// </summary>
        public string EnableProcessMonitoring_Explanation {
            get {
                return Raw.EnableProcessMonitoring_Explanation;
            }
        }

        public string EnableProcessMonitoring_Name {
            get {
                return Raw.EnableProcessMonitoring_Name;
            }
        }

        public string EnableResourceMonitoring_Explanation {
            get {
                return Raw.EnableResourceMonitoring_Explanation;
            }
        }

        public string EnableResourceMonitoring_Name {
            get {
                return Raw.EnableResourceMonitoring_Name;
            }
        }

        /// <summary>
        /// This is the last outer property. The outer list and the RawInstance list hold the same
        /// names in the same order, which keeps the two easy to check side by side.
        /// </summary>
        public string Category_Monitoring {
            get {
                return Raw.Category_Monitoring;
            }
        }

        /// <summary>
        /// Holds the actual lookups, and is built with its owner so every getter can reach the
        /// owner's Culture.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class RawInstance {

            /// <summary>
            /// Set once in the constructor and only ever read, for its Culture.
            /// </summary>
            private ResourcesInstance _parent;

            /// <summary>
            /// A null parent would make each getter throw NullReferenceException on
            /// _parent.Culture; ResourcesInstance passes itself.
            /// </summary>
            public RawInstance(ResourcesInstance parent) {
                _parent = parent;
            }

            /// <summary>
            /// Each RawInstance getter passes a key identical to its own property name plus the
            /// owner's Culture. It reaches the manager through the static
            /// ResourcesInstance.ResourceManager.
            /// </summary>
            public string Category_VirtualDesktopAgent {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_VirtualDesktopAgent", _parent.Culture);
                }
            }

            public string ControllerSIDs_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerSIDs_Explanation", _parent.Culture);
                }
            }

            public string ControllerSIDs_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerSIDs_Name", _parent.Culture);
                }
            }

            public string Controllers_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Controllers_Explanation", _parent.Culture);
                }
            }

            public string Controllers_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Controllers_Name", _parent.Culture);
                }
            }

            public string Controllers_Validation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Controllers_Validation", _parent.Culture);
                }
            }

            /// <summary>
            /// The key literal keeps the underscore of the property name. Renaming the property
            /// without changing the literal leaves the lookup as it is, while changing the literal
            /// changes which resource entry is read.
            /// </summary>
            public string Controller_SIDs_Validation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Controller_SIDs_Validation", _parent.Culture);
                }
            }

            public string ControllerRegistrationPort_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationPort_Explanation", _parent.Culture);
                }
            }

            public string ControllerRegistrationPort_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationPort_Name", _parent.Culture);
                }
            }

            public string ControllerRegistrationPort_Validation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationPort_Validation", _parent.Culture);
                }
            }

            public string SiteGUID_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("SiteGUID_Explanation", _parent.Culture);
                }
            }

            public string SiteGUID_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("SiteGUID_Name", _parent.Culture);
                }
            }

            public string SiteGUID_Validation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("SiteGUID_Validation", _parent.Culture);
                }
            }

            /// <summary>
            /// Each read costs one ResourceManager lookup, so callers that read the same text in a
            /// loop repeat that lookup every time.
            /// </summary>
            public string NeedRalveVanSnapin {
                get {
                    return ResourcesInstance.ResourceManager.GetString("NeedRalveVanSnapin", _parent.Culture);
                }
            }

            public string NoRalveVanSnapin {
                get {
                    return ResourcesInstance.ResourceManager.GetString("NoRalveVanSnapin", _parent.Culture);
                }
            }

            public string Validation_InvalidPercentage {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Validation_InvalidPercentage", _parent.Culture);
                }
            }

            public string Validation_MustBePositive {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Validation_MustBePositive", _parent.Culture);
                }
            }

            public string ControllerRegistrationIPv6Netmask_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationIPv6Netmask_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            /// FormatError and Validation for the IPv6 netmask are distinct keys, so the two can
            /// hold different text in each culture.
            /// </summary>
            public string ControllerRegistrationIPv6Netmask_FormatError {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationIPv6Netmask_FormatError", _parent.Culture);
                }
            }

            public string ControllerRegistrationIPv6Netmask_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationIPv6Netmask_Name", _parent.Culture);
                }
            }

            public string OnlyUseIPv6ControllerRegistration_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("OnlyUseIPv6ControllerRegistration_Name", _parent.Culture);
                }
            }

            public string OnlyUseIPv6ControllerRegistration_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("OnlyUseIPv6ControllerRegistration_Explanation", _parent.Culture);
                }
            }

            public string ControllerRegistrationIPv6Netmask_Validation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ControllerRegistrationIPv6Netmask_Validation", _parent.Culture);
                }
            }

            public string EnableAutoUpdateOfControllers_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableAutoUpdateOfControllers_Explanation", _parent.Culture);
                }
            }

            public string EnableAutoUpdateOfControllers_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableAutoUpdateOfControllers_Name", _parent.Culture);
                }
            }

            /// <summary>
            /// Example: an owner with Culture set to ja-JP makes this getter ask for the ja-JP
            /// entry of Category_CPUUsageMonitoring, then ja, then neutral.
            /// </summary>
            public string Category_CPUUsageMonitoring {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_CPUUsageMonitoring", _parent.Culture);
                }
            }

            public string Category_ICALatencyMonitoring {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_ICALatencyMonitoring", _parent.Culture);
                }
            }

            public string Category_ProfileLoadTimeMonitoring {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_ProfileLoadTimeMonitoring", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Enable_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Enable_Explanation", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Enable_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Enable_Name", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Period_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Period_Explanation", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Period_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Period_Name", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Threshold_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Threshold_Explanation", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Threshold_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Threshold_Name", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Enable_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Enable_Explanation", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Enable_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Enable_Name", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Period_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Period_Explanation", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Period_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Period_Name", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Threshold_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Threshold_Explanation", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Threshold_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Threshold_Name", _parent.Culture);
                }
            }

            public string ProfileLoadTimeMonitoring_Enable_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ProfileLoadTimeMonitoring_Enable_Explanation", _parent.Culture);
                }
            }

            public string ProfileLoadTimeMonitoring_Enable_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ProfileLoadTimeMonitoring_Enable_Name", _parent.Culture);
                }
            }

            public string ProfileLoadTimeMonitoring_Threshold_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ProfileLoadTimeMonitoring_Threshold_Explanation", _parent.Culture);
                }
            }

            public string ProfileLoadTimeMonitoring_Threshold_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ProfileLoadTimeMonitoring_Threshold_Name", _parent.Culture);
                }
            }

            /// <summary>
            /// The Units getters use the same GetString call as the others, and the returned text
            /// is not combined here with any Period or Threshold value.
            /// </summary>
            public string CPUUsageMonitoring_Period_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Period_Units", _parent.Culture);
                }
            }

            public string CPUUsageMonitoring_Threshold_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("CPUUsageMonitoring_Threshold_Units", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Period_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Period_Units", _parent.Culture);
                }
            }

            public string ICALatencyMonitoring_Threshold_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ICALatencyMonitoring_Threshold_Units", _parent.Culture);
                }
            }

            public string ProfileLoadTimeMonitoring_Threshold_Units {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ProfileLoadTimeMonitoring_Threshold_Units", _parent.Culture);
                }
            }

            /// <summary>
            /// Changing the owner's Culture between this read and the next
            /// ApplicationStartDetails_Name read can give a Name and an Explanation in different
            /// cultures.
            /// </summary>
            public string ApplicationStartDetails_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ApplicationStartDetails_Explanation", _parent.Culture);
                }
            }

            public string ApplicationStartDetails_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("ApplicationStartDetails_Name", _parent.Culture);
                }
            }

            public string Category_AppLibrary {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_AppLibrary", _parent.Culture);
                }
            }

            public string IsolationGroup_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("IsolationGroup_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            /// Lookups take no lock here, and every thread that reads through any instance uses the
            /// same ResourceManager object.
            /// </summary>
            public string IsolationGroup_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("IsolationGroup_Name", _parent.Culture);
                }
            }

            public string EnableProcessMonitoring_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableProcessMonitoring_Explanation", _parent.Culture);
                }
            }

            /// <summary>
            /// Every Raw getter is read-only; the only settable state reached from here is the
            /// owner's Culture.
            /// </summary>
            public string EnableProcessMonitoring_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableProcessMonitoring_Name", _parent.Culture);
                }
            }

            public string EnableResourceMonitoring_Explanation {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableResourceMonitoring_Explanation", _parent.Culture);
                }
            }

            public string EnableResourceMonitoring_Name {
                get {
                    return ResourcesInstance.ResourceManager.GetString("EnableResourceMonitoring_Name", _parent.Culture);
                }
            }

            /// <summary>
            /// This is the last lookup. A key added to the resources is reachable only after a
            /// getter with its literal is added here and forwarded from ResourcesInstance.
            /// </summary>
            public string Category_Monitoring {
                get {
                    return ResourcesInstance.ResourceManager.GetString("Category_Monitoring", _parent.Culture);
                }
            }
        }
    }
}
