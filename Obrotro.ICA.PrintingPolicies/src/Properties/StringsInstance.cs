/*
 * Serves localized text for printing-policy settings, dialog labels, column headers and error
 * messages by looking up each entry in a resource store whose ResourceManager is shared by every
 * instance. Each StringsInstance owns one nested RawInstance, created in its constructor. Every
 * RawInstance getter reads the owner's Culture at call time, so setting Culture changes what all
 * later reads return without rebuilding anything. The text properties forward to the same-named
 * raw property, while five methods feed the raw text to string.Format as a template with their
 * arguments. Nothing is cached here; each read is a fresh GetString call.
 */
namespace Obrotro.ICA.PrintingPolicies.Properties {
    /// <summary>
    ///   Retrieves localized displayable strings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    internal sealed class StringsInstance {
        
        /// <summary>
        /// Static, so one manager reference serves every instance whatever that instance's Culture
        /// is. The static constructor sets it once and nothing in this class reassigns it. A
        /// setting changed on it, such as IgnoreCase, therefore affects all instances at once.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Per-instance culture. It is used for the lookups in RawInstance and also as the format
        /// provider in the formatting methods. It starts as null, and a null culture makes
        /// ResourceManager use the calling thread's current UI culture.
        /// </summary>
        private global::System.Globalization.CultureInfo _culture;
       
        /// <summary>
        /// The single raw reader tied to this object. Only the constructor assigns it, so Raw
        /// returns the same object for this instance's whole life, and that reader always sees this
        /// instance's current Culture.
        /// </summary>
        private RawInstance _raw;
        
		/// <summary>
		/// Runs once, before the first instance is built or ResourceManager is first read. If
		/// reading the manager it copies throws, the runtime wraps the failure in a
		/// TypeInitializationException, and every later use of this class fails the same way.
		/// </summary>
		static StringsInstance() {
            // Copies the reference once instead of reading it on every lookup, so every getter
            // below goes through this one stored manager.
            _resourceManager = global::Obrotro.ICA.PrintingPolicies.Properties.Strings.ResourceManager;
        }
        
		/// <summary>
		/// Instances share the resource store but not the culture. Two objects can therefore serve
		/// different languages side by side, for example one with Culture set to de-DE and one left
		/// null.
		/// </summary>
		public StringsInstance() {
            // Passing this gives the raw reader a back-reference, so the two objects refer to each
            // other. The raw reader keeps no culture of its own and always asks this object for
            // it.
            _raw = new RawInstance(this);
        }
        
		/// <summary>
        ///   Returns the cached ResourceManager used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Returns the same static reference the static constructor stored. A caller that uses
            // it directly with GetString bypasses Culture and has to pass a culture itself.
            get {
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Indicates the culture that will be used to retrieve localized strings. Set this value to null to retrieve
        ///   resources for the current application culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            // Every string lookup and every formatting call reads this value rather than a copy,
            // so a change shows up on the very next read.
            get {
                return _culture;
            }
            // Stores any CultureInfo or null without checks. With a specific culture such as
            // de-AT, a key missing from that set is looked for in de and then in the neutral
            // resources. If no set has the key, the getter returns null.
            set {
                _culture = value;
            }
        }
        
		/// <summary>
        ///   Retrieves the unformatted localized resource strings.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw {
            // Gives the unformatted text. For the five templated entries this is the template with
            // its placeholders still in place. For example, Raw.ErrorUNCPath returns the template,
            // while ErrorUNCPath(path) returns the filled-in text.
            get {
                return _raw;
            }
        }

        /// <summary>
        /// Forwards to the raw property of the same name, which does the lookup. This layer adds
        /// nothing for plain text, so a null from a missing resource comes through unchanged. Every
        /// text property below follows the same pattern.
        /// </summary>
        public string AllowDirectConnectToPrintServer_Explanation {
            get { return Raw.AllowDirectConnectToPrintServer_Explanation; }
        }

        /// <summary>
        /// Each read performs a fresh lookup. If Culture changes between two reads of this
        /// property, the two results can be in different languages.
        /// </summary>
        public string AllowDirectConnectToPrintServer_Name {
            get { return Raw.AllowDirectConnectToPrintServer_Name; }
        }

        /// <summary>
        /// The _Name and _Explanation entries come in pairs, one pair per setting. A new entry
        /// needs both a forwarder here and a raw getter holding the key text; without the raw
        /// getter the forwarder does not compile.
        /// </summary>
        public string AllowInboxDriverAutoInstall_Explanation {
            get { return Raw.AllowInboxDriverAutoInstall_Explanation; }
        }

        public string AllowInboxDriverAutoInstall_Name {
            get { return Raw.AllowInboxDriverAutoInstall_Name; }
        }

        /// <summary>
        /// The Enum-suffixed entries give one text per choice. This group has four choices (All,
        /// DefaultOnly, LocalOnly, None), and each is its own resource key, so a new choice needs a
        /// new forwarder and raw getter.
        /// </summary>
        public string AutoCreateClientPrintersEnum_All {
            get { return Raw.AutoCreateClientPrintersEnum_All; }
        }

        public string AutoCreateClientPrintersEnum_DefaultOnly {
            get { return Raw.AutoCreateClientPrintersEnum_DefaultOnly; }
        }

        public string AutoCreateClientPrintersEnum_LocalOnly {
            get { return Raw.AutoCreateClientPrintersEnum_LocalOnly; }
        }

        public string AutoCreateClientPrintersEnum_None {
            get { return Raw.AutoCreateClientPrintersEnum_None; }
        }

        public string AutoCreateClientPrinters_Explanation {
            get { return Raw.AutoCreateClientPrinters_Explanation; }
        }

        public string AutoCreateClientPrinters_Name {
            get { return Raw.AutoCreateClientPrinters_Name; }
        }

        /// <summary>
        /// A two-choice group. Each choice reads its own key, so the texts can be translated
        /// independently.
        /// </summary>
        public string AutoCreateGenericUPDPrinterEnum_Create {
            get { return Raw.AutoCreateGenericUPDPrinterEnum_Create; }
        }

        public string AutoCreateGenericUPDPrinterEnum_DoNotCreate {
            get { return Raw.AutoCreateGenericUPDPrinterEnum_DoNotCreate; }
        }

        public string AutoCreateGenericUPDPrinter_Explanation {
            get { return Raw.AutoCreateGenericUPDPrinter_Explanation; }
        }

        public string AutoCreateGenericUPDPrinter_Name {
            get { return Raw.AutoCreateGenericUPDPrinter_Name; }
        }

        /// <summary>
        /// A Category_ key separate from the setting names. The other Category_ members further
        /// down also go through their own lookups and share no text with this one.
        /// </summary>
        public string Category_ClientPrinters {
            get { return Raw.Category_ClientPrinters; }
        }

        /// <summary>
        /// Two choices, LegacyPrinterNames and StandardPrinterNames. The neighbouring _Name and
        /// _Explanation entries are separate keys for the same setting.
        /// </summary>
        public string ClientPrinterNamesEnum_LegacyPrinterNames {
            get { return Raw.ClientPrinterNamesEnum_LegacyPrinterNames; }
        }

        public string ClientPrinterNamesEnum_StandardPrinterNames {
            get { return Raw.ClientPrinterNamesEnum_StandardPrinterNames; }
        }

        public string ClientPrinterNames_Explanation {
            get { return Raw.ClientPrinterNames_Explanation; }
        }

        public string ClientPrinterNames_Name {
            get { return Raw.ClientPrinterNames_Name; }
        }

        public string DefaultClientPrinter_Explanation {
            get { return Raw.DefaultClientPrinter_Explanation; }
        }

        public string DefaultClientPrinter_Name {
            get { return Raw.DefaultClientPrinter_Name; }
        }

        public string DefaultSessionFlags_Explanation {
            get { return Raw.DefaultSessionFlags_Explanation; }
        }

        public string DefaultSessionFlags_Name {
            get { return Raw.DefaultSessionFlags_Name; }
        }

        /// <summary>
        /// Reads its own key, DoNotAdjustDefaultPrinter. This is distinct from
        /// PrinterAssignmentsDefaultPrinterDoNotAdjust further down, so editing one resource leaves
        /// the other unchanged.
        /// </summary>
        public string DoNotAdjustDefaultPrinter {
            get { return Raw.DoNotAdjustDefaultPrinter; }
        }

        /// <summary>
        /// DraftDPI, HighDPI, LowDPI and MediumDPI are keys distinct from the DPILimitEnum_ entries
        /// further down, even where the choices look alike.
        /// </summary>
        public string DraftDPI {
            get { return Raw.DraftDPI; }
        }

        public string DriverMappingList_Explanation {
            get { return Raw.DriverMappingList_Explanation; }
        }

        public string DriverMappingList_Name {
            get { return Raw.DriverMappingList_Name; }
        }

        /// <summary>
        /// Plain text, not a template. It is returned as stored, and no string.Format call touches
        /// it, so braces in it need no escaping.
        /// </summary>
        public string ErrorCaption {
            get { return Raw.ErrorCaption; }
        }

        public string HighDPI {
            get { return Raw.HighDPI; }
        }

        public string LowDPI {
            get { return Raw.LowDPI; }
        }

        public string MediumDPI {
            get { return Raw.MediumDPI; }
        }

        /// <summary>
        /// Fills the template's {0} with printer, using Culture as the format provider. When
        /// Culture is null, string.Format uses the current culture, not the current UI culture the
        /// lookup used. A missing resource yields a null template, and string.Format then throws
        /// ArgumentNullException. A placeholder above {0} throws FormatException, since only one
        /// argument is supplied. A null printer is inserted as an empty string.
        /// </summary>
        public string PrinterQueryFailed(string printer) {
            return string.Format(Culture, Raw.PrinterQueryFailed, printer);
        }

        /// <summary>
        /// The choices of this setting are split. FallbackToHost, OnClient and OnHost sit here, and
        /// DoNotRetain comes later; together they make four keys.
        /// </summary>
        public string RetainPrinterPropertiesEnum_FallbackToHost {
            get { return Raw.RetainPrinterPropertiesEnum_FallbackToHost; }
        }

        public string RetainPrinterPropertiesEnum_OnClient {
            get { return Raw.RetainPrinterPropertiesEnum_OnClient; }
        }

        public string RetainPrinterPropertiesEnum_OnHost {
            get { return Raw.RetainPrinterPropertiesEnum_OnHost; }
        }

        public string RetainPrinterProperties_Explanation {
            get { return Raw.RetainPrinterProperties_Explanation; }
        }

        public string RetainPrinterProperties_Name {
            get { return Raw.RetainPrinterProperties_Name; }
        }

        /// <summary>
        /// A plain single-key text, returned as looked up, with no formatting step.
        /// </summary>
        public string SelectPrinterDriverComputer {
            get { return Raw.SelectPrinterDriverComputer; }
        }

        public string PrinterAssignments_Explanation {
            get { return Raw.PrinterAssignments_Explanation; }
        }

        public string PrinterAssignments_Name {
            get { return Raw.PrinterAssignments_Name; }
        }

        public string SessionPrinters_Explanation {
            get { return Raw.SessionPrinters_Explanation; }
        }

        public string SessionPrinters_Name {
            get { return Raw.SessionPrinters_Name; }
        }

        public string SetDefaultPrinterToClientsMainPrinter {
            get { return Raw.SetDefaultPrinterToClientsMainPrinter; }
        }

        public string SynchronousCreate_Explanation {
            get { return Raw.SynchronousCreate_Explanation; }
        }

        public string SynchronousCreate_Name {
            get { return Raw.SynchronousCreate_Name; }
        }

        public string UPDDriverPreference_Explanation {
            get { return Raw.UPDDriverPreference_Explanation; }
        }

        public string UPDDriverPreference_Name {
            get { return Raw.UPDDriverPreference_Name; }
        }

        /// <summary>
        /// Four choices: FallbackToStandard, FallbackToUPD, NoUPD and UPDOnly. Each is its own key,
        /// read fresh on every access.
        /// </summary>
        public string UPDUsageEnum_FallbackToStandard {
            get { return Raw.UPDUsageEnum_FallbackToStandard; }
        }

        public string UPDUsageEnum_FallbackToUPD {
            get { return Raw.UPDUsageEnum_FallbackToUPD; }
        }

        public string UPDUsageEnum_NoUPD {
            get { return Raw.UPDUsageEnum_NoUPD; }
        }

        public string UPDUsageEnum_UPDOnly {
            get { return Raw.UPDUsageEnum_UPDOnly; }
        }

        public string UPDUsage_Explanation {
            get { return Raw.UPDUsage_Explanation; }
        }

        public string UPDUsage_Name {
            get { return Raw.UPDUsage_Name; }
        }

        /// <summary>
        /// Another _Explanation and _Name pair. The matching AllowedDescription and
        /// ProhibitedDescription entries come later as two more separate keys.
        /// </summary>
        public string AllowRetainedRestoredClientPrinters_Explanation {
            get { return Raw.AllowRetainedRestoredClientPrinters_Explanation; }
        }

        public string AllowRetainedRestoredClientPrinters_Name {
            get { return Raw.AllowRetainedRestoredClientPrinters_Name; }
        }

        public string Category_Drivers {
            get { return Raw.Category_Drivers; }
        }

        public string Category_Printing {
            get { return Raw.Category_Printing; }
        }

        public string Category_UniversalPrinting {
            get { return Raw.Category_UniversalPrinting; }
        }

        /// <summary>
        /// Three choices: DoNotLog, LogErrorsAndWarnings and LogErrorsOnly.
        /// </summary>
        public string ErrorLoggingPreferenceEnum_DoNotLog {
            get { return Raw.ErrorLoggingPreferenceEnum_DoNotLog; }
        }

        public string ErrorLoggingPreferenceEnum_LogErrorsAndWarnings {
            get { return Raw.ErrorLoggingPreferenceEnum_LogErrorsAndWarnings; }
        }

        public string ErrorLoggingPreferenceEnum_LogErrorsOnly {
            get { return Raw.ErrorLoggingPreferenceEnum_LogErrorsOnly; }
        }

        public string ErrorLoggingPreference_Explanation {
            get { return Raw.ErrorLoggingPreference_Explanation; }
        }

        public string ErrorLoggingPreference_Name {
            get { return Raw.ErrorLoggingPreference_Name; }
        }

        /// <summary>
        /// The fourth choice of the RetainPrinterProperties group listed earlier. Its key sits
        /// apart from the other three but follows the same naming pattern.
        /// </summary>
        public string RetainPrinterPropertiesEnum_DoNotRetain {
            get { return Raw.RetainPrinterPropertiesEnum_DoNotRetain; }
        }

        /// <summary>
        /// The four keys cover every combination of two on/off parts, Generic and AutoCreated:
        /// Off/Off, Off/On, On/Off and On/On. A caller choosing among them needs both flags.
        /// </summary>
        public string UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOff {
            get { return Raw.UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOff; }
        }

        public string UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOn {
            get { return Raw.UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOn; }
        }

        public string UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOff {
            get { return Raw.UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOff; }
        }

        public string UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOn {
            get { return Raw.UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOn; }
        }

        public string UniversalPrintingPreviewPreference_Explanation {
            get { return Raw.UniversalPrintingPreviewPreference_Explanation; }
        }

        public string UniversalPrintingPreviewPreference_Name {
            get { return Raw.UniversalPrintingPreviewPreference_Name; }
        }

        /// <summary>
        /// Allowed and Prohibited descriptions come in pairs. This block has five settings
        /// (AllowDirectConnectToPrintServer, AllowInboxDriverAutoInstall,
        /// AllowRetainedRestoredClientPrinters, AutoCreateGenericUPDPrinter and SynchronousCreate),
        /// and AutoCreatePDFPrinter adds a sixth pair at the end.
        /// </summary>
        public string AllowDirectConnectToPrintServer_AllowedDescription {
            get { return Raw.AllowDirectConnectToPrintServer_AllowedDescription; }
        }

        public string AllowDirectConnectToPrintServer_ProhibitedDescription {
            get { return Raw.AllowDirectConnectToPrintServer_ProhibitedDescription; }
        }

        public string AllowInboxDriverAutoInstall_AllowedDescription {
            get { return Raw.AllowInboxDriverAutoInstall_AllowedDescription; }
        }

        public string AllowInboxDriverAutoInstall_ProhibitedDescription {
            get { return Raw.AllowInboxDriverAutoInstall_ProhibitedDescription; }
        }

        public string AllowRetainedRestoredClientPrinters_AllowedDescription {
            get { return Raw.AllowRetainedRestoredClientPrinters_AllowedDescription; }
        }

        public string AllowRetainedRestoredClientPrinters_ProhibitedDescription {
            get { return Raw.AllowRetainedRestoredClientPrinters_ProhibitedDescription; }
        }

        public string AutoCreateGenericUPDPrinter_AllowedDescription {
            get { return Raw.AutoCreateGenericUPDPrinter_AllowedDescription; }
        }

        public string AutoCreateGenericUPDPrinter_ProhibitedDescription {
            get { return Raw.AutoCreateGenericUPDPrinter_ProhibitedDescription; }
        }

        public string SynchronousCreate_AllowedDescription {
            get { return Raw.SynchronousCreate_AllowedDescription; }
        }

        public string SynchronousCreate_ProhibitedDescription {
            get { return Raw.SynchronousCreate_ProhibitedDescription; }
        }

        /// <summary>
        /// A single generic label key, separate from every setting-specific entry.
        /// </summary>
        public string Value_Label {
            get { return Raw.Value_Label; }
        }

        public string Category_ICA {
            get { return Raw.Category_ICA; }
        }

        /// <summary>
        /// AddButtonLabel and AddButtonLabelNoDots, further down, are separate keys. Each variant
        /// has to be translated on its own.
        /// </summary>
        public string AddButtonLabel {
            get { return Raw.AddButtonLabel; }
        }

        public string AllowRadioButtonLabel {
            get { return Raw.AllowRadioButtonLabel; }
        }

        public string ApplyCustomizedSettingsCheckBoxLabel {
            get { return Raw.ApplyCustomizedSettingsCheckBoxLabel; }
        }

        public string ApplyCustomizedSettingsLabel {
            get { return Raw.ApplyCustomizedSettingsLabel; }
        }

        public string BrowseButtonLabel {
            get { return Raw.BrowseButtonLabel; }
        }

        public string CancelButtonLabel {
            get { return Raw.CancelButtonLabel; }
        }

        public string ChooseDefaultClientPrinterLabel {
            get { return Raw.ChooseDefaultClientPrinterLabel; }
        }

        /// <summary>
        /// CollatedLabel here and CollateLabel further down are distinct keys, so a change to one
        /// resource leaves the other as it was.
        /// </summary>
        public string CollatedLabel {
            get { return Raw.CollatedLabel; }
        }

        public string CopyCountLabel {
            get { return Raw.CopyCountLabel; }
        }

        public string CreateUPDRadioButtonLabel {
            get { return Raw.CreateUPDRadioButtonLabel; }
        }

        public string DoNotCreateRadioButtonLabel {
            get { return Raw.DoNotCreateRadioButtonLabel; }
        }

        public string DriverNameTextBoxLabel {
            get { return Raw.DriverNameTextBoxLabel; }
        }

        public string EditButtonLabel {
            get { return Raw.EditButtonLabel; }
        }

        public string FindDriverButtonLabel {
            get { return Raw.FindDriverButtonLabel; }
        }

        public string HeightLabel {
            get { return Raw.HeightLabel; }
        }

        public string LandscapeLabel {
            get { return Raw.LandscapeLabel; }
        }

        public string MoveDownButtonLabel {
            get { return Raw.MoveDownButtonLabel; }
        }

        public string MoveUpButtonLabel {
            get { return Raw.MoveUpButtonLabel; }
        }

        public string OKButtonLabel {
            get { return Raw.OKButtonLabel; }
        }

        public string PaperSizeLabel {
            get { return Raw.PaperSizeLabel; }
        }

        /// <summary>
        /// PortraitRadioButtonLabel and PortraitLabel, further down, read different keys.
        /// </summary>
        public string PortraitRadioButtonLabel {
            get { return Raw.PortraitRadioButtonLabel; }
        }

        public string AddPrinterTitle {
            get { return Raw.AddPrinterTitle; }
        }

        public string PrinterUNCPathLabel {
            get { return Raw.PrinterUNCPathLabel; }
        }

        public string PrintQualityLabel {
            get { return Raw.PrintQualityLabel; }
        }

        /// <summary>
        /// A plain checkbox label read per call. The same holds for the rest of the dialog labels
        /// in this run.
        /// </summary>
        public string PromptForNetworkCredentialsCheckboxLabel {
            get { return Raw.PromptForNetworkCredentialsCheckboxLabel; }
        }

        public string RemoveButtonLabel {
            get { return Raw.RemoveButtonLabel; }
        }

        public string ReplaceWithRadioButtonLabel {
            get { return Raw.ReplaceWithRadioButtonLabel; }
        }

        public string SearchingForNetworkPrintersLabel {
            get { return Raw.SearchingForNetworkPrintersLabel; }
        }

        public string SelectNetworkPrinterLabel {
            get { return Raw.SelectNetworkPrinterLabel; }
        }

        public string EntireNetworkLabel {
            get { return Raw.EntireNetworkLabel; }
        }

        /// <summary>
        /// Reads through this.Raw, which is the same object as Raw elsewhere, so this forwarder
        /// behaves exactly like the others. The _Caption and _Explanation entries for the same
        /// dialog come later.
        /// </summary>
        public string BrowseForNetworkPrinter_Title {
            get { return this.Raw.BrowseForNetworkPrinter_Title; }
        }

        public string SettingsButtonLabel {
            get { return Raw.SettingsButtonLabel; }
        }

        public string UseLocalComputerRadioButtonLabel {
            get { return Raw.UseLocalComputerRadioButtonLabel; }
        }

        public string UseThisComputerRadioButtonLabel {
            get { return Raw.UseThisComputerRadioButtonLabel; }
        }

        public string WidthLabel {
            get { return Raw.WidthLabel; }
        }

        /// <summary>
        /// Column header texts. DriverNameColumnHeaderLabel here and ColumnHeaderDriverName further
        /// down are separate keys.
        /// </summary>
        public string ActionColumnHeaderLabel {
            get { return Raw.ActionColumnHeaderLabel; }
        }

        public string DriverNameColumnHeaderLabel {
            get { return Raw.DriverNameColumnHeaderLabel; }
        }

        public string LocationColumnHeaderLabel {
            get { return Raw.LocationColumnHeaderLabel; }
        }

        public string PrinterModelColumnHeaderLabel {
            get { return Raw.PrinterModelColumnHeaderLabel; }
        }

        public string ServerColumnHeaderLabel {
            get { return Raw.ServerColumnHeaderLabel; }
        }

        public string ServerDriverColumnHeaderLabel {
            get { return Raw.ServerDriverColumnHeaderLabel; }
        }

        public string SettingsColumnHeaderLabel {
            get { return Raw.SettingsColumnHeaderLabel; }
        }

        public string SharedNameColumnHeaderLabel {
            get { return Raw.SharedNameColumnHeaderLabel; }
        }

        /// <summary>
        /// The option keys end in lower-case words such as _color and _monochrome. Lookup matches
        /// case exactly unless the shared manager ignores case, so the raw literals must keep this
        /// casing.
        /// </summary>
        public string ColorOption_color {
            get { return Raw.ColorOption_color; }
        }

        public string ColorOption_monochrome {
            get { return Raw.ColorOption_monochrome; }
        }

        /// <summary>
        /// Duplex has three choices (horizontal, simplex, and vertical further down). TrueType has
        /// four (bitmap, download, substitute, and outline further down). Neither group is
        /// contiguous.
        /// </summary>
        public string DuplexOption_horizontal {
            get { return Raw.DuplexOption_horizontal; }
        }

        public string DuplexOption_simplex {
            get { return Raw.DuplexOption_simplex; }
        }

        public string TrueTypeOption_bitmap {
            get { return Raw.TrueTypeOption_bitmap; }
        }

        public string TrueTypeOption_download {
            get { return Raw.TrueTypeOption_download; }
        }

        public string TrueTypeOption_substitute {
            get { return Raw.TrueTypeOption_substitute; }
        }

        public string DuplexOption_vertical {
            get { return Raw.DuplexOption_vertical; }
        }

        public string TrueTypeOption_outline {
            get { return Raw.TrueTypeOption_outline; }
        }

        public string CollateLabel {
            get { return Raw.CollateLabel; }
        }

        public string ColorLabel {
            get { return Raw.ColorLabel; }
        }

        public string DuplexLabel {
            get { return Raw.DuplexLabel; }
        }

        public string FormNameLabel {
            get { return Raw.FormNameLabel; }
        }

        /// <summary>
        /// The Override labels pair with the plain labels above, such as ColorLabel and
        /// OverrideColorLabel, but each is its own key with its own translation.
        /// </summary>
        public string OverrideColorLabel {
            get { return Raw.OverrideColorLabel; }
        }

        public string OverrideCopyCountLabel {
            get { return Raw.OverrideCopyCountLabel; }
        }

        public string OverrideDuplexLabel {
            get { return Raw.OverrideDuplexLabel; }
        }

        public string OverrideFormNameLabel {
            get { return Raw.OverrideFormNameLabel; }
        }

        public string OverrideOrientationLabel {
            get { return Raw.OverrideOrientationLabel; }
        }

        public string OverridePaperSizeLabel {
            get { return Raw.OverridePaperSizeLabel; }
        }

        public string OverridePrintQualityLabel {
            get { return Raw.OverridePrintQualityLabel; }
        }

        public string OverrideScaleLabel {
            get { return Raw.OverrideScaleLabel; }
        }

        public string OverrideTrueTypeOptionLabel {
            get { return Raw.OverrideTrueTypeOptionLabel; }
        }

        public string PortraitLabel {
            get { return Raw.PortraitLabel; }
        }

        public string ScaleLabel {
            get { return Raw.ScaleLabel; }
        }

        public string TrueTypeLabel {
            get { return Raw.TrueTypeLabel; }
        }

        public string XResolutionLabel {
            get { return Raw.XResolutionLabel; }
        }

        public string YResolutionLabel {
            get { return Raw.YResolutionLabel; }
        }

        /// <summary>
        /// Another category key, distinct from Category_UniversalPrinting and the other Category_
        /// members.
        /// </summary>
        public string Category_UPDPolicies {
            get { return Raw.Category_UPDPolicies; }
        }

        /// <summary>
        /// Five choices: Draft, HighResolution, LowResolution, MediumResolution and Unlimited.
        /// These are separate from DraftDPI, HighDPI and the other DPI texts above.
        /// </summary>
        public string DPILimitEnum_Draft {
            get { return Raw.DPILimitEnum_Draft; }
        }

        public string DPILimitEnum_HighResolution {
            get { return Raw.DPILimitEnum_HighResolution; }
        }

        public string DPILimitEnum_LowResolution {
            get { return Raw.DPILimitEnum_LowResolution; }
        }

        public string DPILimitEnum_MediumResolution {
            get { return Raw.DPILimitEnum_MediumResolution; }
        }

        public string DPILimitEnum_Unlimited {
            get { return Raw.DPILimitEnum_Unlimited; }
        }

        public string DPILimit_Explanation {
            get { return Raw.DPILimit_Explanation; }
        }

        public string DPILimit_Name {
            get { return Raw.DPILimit_Name; }
        }

        public string ImageCompressionLimit_Explanation {
            get { return Raw.ImageCompressionLimit_Explanation; }
        }

        public string ImageCompressionLimit_Name {
            get { return Raw.ImageCompressionLimit_Name; }
        }

        /// <summary>
        /// Five compression choices, from NoCompression through MaximumCompression, each its own
        /// key.
        /// </summary>
        public string ImageCompressionTypeEnum_NoCompression {
            get { return Raw.ImageCompressionTypeEnum_NoCompression; }
        }

        public string ImageCompressionTypeEnum_LosslessCompression {
            get { return Raw.ImageCompressionTypeEnum_LosslessCompression; }
        }

        public string ImageCompressionTypeEnum_MinimumCompression {
            get { return Raw.ImageCompressionTypeEnum_MinimumCompression; }
        }

        public string ImageCompressionTypeEnum_MediumCompression {
            get { return Raw.ImageCompressionTypeEnum_MediumCompression; }
        }

        public string ImageCompressionTypeEnum_MaximumCompression {
            get { return Raw.ImageCompressionTypeEnum_MaximumCompression; }
        }

        /// <summary>
        /// Checkbox and heading texts for one settings view. They are plain texts, so none of them
        /// is formatted.
        /// </summary>
        public string AllowNonAdminsCheckbox {
            get { return Raw.AllowNonAdminsCheckbox; }
        }

        public string DesiredImageQualityLabel {
            get { return Raw.DesiredImageQualityLabel; }
        }

        public string FontCachingCheckbox {
            get { return Raw.FontCachingCheckbox; }
        }

        public string HeavyweightCompressionCheckbox {
            get { return Raw.HeavyweightCompressionCheckbox; }
        }

        public string ImageAndFontCachingHeading {
            get { return Raw.ImageAndFontCachingHeading; }
        }

        public string ImageCachingCheckbox {
            get { return Raw.ImageCachingCheckbox; }
        }

        public string ImageCompressionHeading {
            get { return Raw.ImageCompressionHeading; }
        }

        public string PersistentCachingHeading {
            get { return Raw.PersistentCachingHeading; }
        }

        public string PersistentFontCachingCheckbox {
            get { return Raw.PersistentFontCachingCheckbox; }
        }

        public string PersistentImageCachingCheckbox {
            get { return Raw.PersistentImageCachingCheckbox; }
        }

        public string UPDCompressionDefaults_Explanation {
            get { return Raw.UPDCompressionDefaults_Explanation; }
        }

        public string UPDCompressionDefaults_Name {
            get { return Raw.UPDCompressionDefaults_Name; }
        }

        /// <summary>
        /// _Name is listed before _Explanation here, the reverse of most pairs. The order of
        /// members has no effect, since each one looks up by its own key.
        /// </summary>
        public string EMFProcessingMode_Name {
            get { return Raw.EMFProcessingMode_Name; }
        }

        public string EMFProcessingMode_Explanation {
            get { return Raw.EMFProcessingMode_Explanation; }
        }

        /// <summary>
        /// The two processing-mode choices, ReprocessEMFsForPrinter and SpoolDirectlyToPrinter.
        /// </summary>
        public string EMFProcessingModeTypeEnum_ReprocessEMFsForPrinter {
            get { return Raw.EMFProcessingModeTypeEnum_ReprocessEMFsForPrinter; }
        }

        public string EMFProcessingModeTypeEnum_SpoolDirectlyToPrinter {
            get { return Raw.EMFProcessingModeTypeEnum_SpoolDirectlyToPrinter; }
        }

        /// <summary>
        /// Caption and choice texts for driver mappings. DriverMappingAllow and the three after it
        /// are distinct from AllowRadioButtonLabel and the other radio-button labels.
        /// </summary>
        public string AddDriverMappingCaption {
            get { return Raw.AddDriverMappingCaption; }
        }

        public string DriverMappingAllow {
            get { return Raw.DriverMappingAllow; }
        }

        public string DriverMappingDeny {
            get { return Raw.DriverMappingDeny; }
        }

        public string DriverMappingReplace {
            get { return Raw.DriverMappingReplace; }
        }

        public string DriverMappingUPD_Only {
            get { return Raw.DriverMappingUPD_Only; }
        }

        public string EditDriverMappingCaption {
            get { return Raw.EditDriverMappingCaption; }
        }

        /// <summary>
        /// A modified/unmodified pair. Each state reads its own key.
        /// </summary>
        public string SettingsModifiedLabel {
            get { return Raw.SettingsModifiedLabel; }
        }

        public string SettingsUnmodifiedLabel {
            get { return Raw.SettingsUnmodifiedLabel; }
        }

        /// <summary>
        /// Texts for the optimization defaults view. Allowed/NotAllowed, Enabled/Disabled and
        /// NonAdminsCanModify/NonAdminsCannotModify are each two separate keys.
        /// </summary>
        public string OptimizationDefaultsView_Allowed {
            get { return Raw.OptimizationDefaultsView_Allowed; }
        }

        public string OptimizationDefaultsView_Disabled {
            get { return Raw.OptimizationDefaultsView_Disabled; }
        }

        public string OptimizationDefaultsView_Enabled {
            get { return Raw.OptimizationDefaultsView_Enabled; }
        }

        public string OptimizationDefaultsView_FontCaching {
            get { return Raw.OptimizationDefaultsView_FontCaching; }
        }

        public string OptimizationDefaultsView_HeavyweightCompression {
            get { return Raw.OptimizationDefaultsView_HeavyweightCompression; }
        }

        public string OptimizationDefaultsView_ImageCaching {
            get { return Raw.OptimizationDefaultsView_ImageCaching; }
        }

        public string OptimizationDefaultsView_ImageQuality {
            get { return Raw.OptimizationDefaultsView_ImageQuality; }
        }

        public string OptimizationDefaultsView_NonAdminsCanModify {
            get { return Raw.OptimizationDefaultsView_NonAdminsCanModify; }
        }

        public string OptimizationDefaultsView_NonAdminsCannotModify {
            get { return Raw.OptimizationDefaultsView_NonAdminsCannotModify; }
        }

        public string OptimizationDefaultsView_NotAllowed {
            get { return Raw.OptimizationDefaultsView_NotAllowed; }
        }

        public string FindPrinterDriverCaption {
            get { return Raw.FindPrinterDriverCaption; }
        }

        public string FindPrinterDriverExplanation {
            get { return Raw.FindPrinterDriverExplanation; }
        }

        /// <summary>
        /// Tab and title texts for the printer settings editor.
        /// </summary>
        public string EditPrinterSettingsTabLabelAdvanced {
            get { return Raw.EditPrinterSettingsTabLabelAdvanced; }
        }

        public string EditPrinterSettingsTabLabelBasic {
            get { return Raw.EditPrinterSettingsTabLabelBasic; }
        }

        public string EditPrinterSettingsTabLabelPaper {
            get { return Raw.EditPrinterSettingsTabLabelPaper; }
        }

        public string EditPrinterSettingsTitle {
            get { return Raw.EditPrinterSettingsTitle; }
        }

        /// <summary>
        /// A plain text entry, unlike ErrorPaperSizeInvalid, which comes next and is a template.
        /// </summary>
        public string CustomPaperSize {
            get { return Raw.CustomPaperSize; }
        }

        /// <summary>
        /// The same one-argument pattern as PrinterQueryFailed. The argument is already a string,
        /// so Culture does not change how size is rendered. The template still goes through
        /// string.Format, so a literal brace in it must be doubled.
        /// </summary>
        public string ErrorPaperSizeInvalid(string size) {
            return string.Format(Culture, Raw.ErrorPaperSizeInvalid, size);
        }

        /// <summary>
        /// A plain error text with no arguments. It is returned as stored, and braces in it are
        /// never interpreted.
        /// </summary>
        public string ErrorInvalidNumber {
            get { return Raw.ErrorInvalidNumber; }
        }

        public string ErrorValueParameterInvalidType {
            get { return Raw.ErrorValueParameterInvalidType; }
        }

        /// <summary>
        /// A one-argument template. Braces meant literally in the resource must be written as {{
        /// and }}. Otherwise string.Format throws FormatException here, even though
        /// Raw.ErrorInvalidFilter returns the text without error.
        /// </summary>
        public string ErrorInvalidFilter(string filter) {
            return string.Format(Culture, Raw.ErrorInvalidFilter, filter);
        }

        public string AddButtonLabelNoDots {
            get { return Raw.AddButtonLabelNoDots; }
        }

        /// <summary>
        /// Texts for the printer assignments view. The DoNotAdjust entry in this group is separate
        /// from the earlier DoNotAdjustDefaultPrinter key.
        /// </summary>
        public string PrinterAssignmentsDefaultPrinterClientMainPrinter {
            get { return Raw.PrinterAssignmentsDefaultPrinterClientMainPrinter; }
        }

        public string PrinterAssignmentsDefaultPrinterColumn {
            get { return Raw.PrinterAssignmentsDefaultPrinterColumn; }
        }

        public string PrinterAssignmentsDefaultPrinterDoNotAdjust {
            get { return Raw.PrinterAssignmentsDefaultPrinterDoNotAdjust; }
        }

        public string PrinterAssignmentsDefaultPrinterNotSet {
            get { return Raw.PrinterAssignmentsDefaultPrinterNotSet; }
        }

        public string PrinterAssignmentsEditHeader {
            get { return Raw.PrinterAssignmentsEditHeader; }
        }

        /// <summary>
        /// Passes three ints in the order total, defs, sess, so {0}, {1} and {2} receive them in
        /// that order, and swapping the arguments silently changes the meaning. For example, 5, 1,
        /// 4 with a template '{0} ({1}, {2})' gives '5 (1, 4)'. Culture, or the current culture
        /// when it is null, matters only if the template adds a numeric format such as {0:N0}.
        /// </summary>
        public string PrinterAssignmentsFormattedValue(int total, int defs, int sess) {
            return string.Format(Culture, Raw.PrinterAssignmentsFormattedValue, total, defs, sess);
        }

        public string PrinterAssignmentsNameColumn {
            get { return Raw.PrinterAssignmentsNameColumn; }
        }

        public string PrinterAssignmentsNameEmptyInstruction {
            get { return Raw.PrinterAssignmentsNameEmptyInstruction; }
        }

        public string PrinterAssignmentsNameSaveButton {
            get { return Raw.PrinterAssignmentsNameSaveButton; }
        }

        public string PrinterAssignmentsSessionPrintersColumn {
            get { return Raw.PrinterAssignmentsSessionPrintersColumn; }
        }

        public string PrinterAssignmentsSessionPrintersEditSettingsModifiedTooltip {
            get { return Raw.PrinterAssignmentsSessionPrintersEditSettingsModifiedTooltip; }
        }

        public string PrinterAssignmentsSessionPrintersEditSettingsTooltip {
            get { return Raw.PrinterAssignmentsSessionPrintersEditSettingsTooltip; }
        }

        /// <summary>
        /// A font family name kept as a localized resource, so it varies with Culture like any
        /// other text and can be null if the key is missing.
        /// </summary>
        public string LocalizedFontFamilyName {
            get { return Raw.LocalizedFontFamilyName; }
        }

        public string SearchHintText {
            get { return Raw.SearchHintText; }
        }

        public string PrinterLocationLabel {
            get { return Raw.PrinterLocationLabel; }
        }

        public string PrinterModelLabel {
            get { return Raw.PrinterModelLabel; }
        }

        public string ColumnHeaderDriverName {
            get { return Raw.ColumnHeaderDriverName; }
        }

        public string ColumnHeaderEnvironment {
            get { return Raw.ColumnHeaderEnvironment; }
        }

        public string BrowseForNetworkPrinter_Caption {
            get { return Raw.BrowseForNetworkPrinter_Caption; }
        }

        public string BrowseForNetworkPrinter_Explanation {
            get { return Raw.BrowseForNetworkPrinter_Explanation; }
        }

        /// <summary>
        /// The caption and explanation are separate keys, read independently.
        /// </summary>
        public string InvalidCredential_Caption {
            get { return Raw.InvalidCredential_Caption; }
        }

        public string InvalidCredential_Explanation {
            get { return Raw.InvalidCredential_Explanation; }
        }

        /// <summary>
        /// The last templated member. As with the others, the raw key holds the unfilled template
        /// and only this method substitutes path, with the same null and brace rules as
        /// PrinterQueryFailed.
        /// </summary>
        public string ErrorUNCPath(string path) {
            return string.Format(Culture, Raw.ErrorUNCPath, path);
        }

        /// <summary>
        /// The sixth Allowed/Prohibited description pair, together with its own _Explanation and
        /// _Name, four keys in all.
        /// </summary>
        public string AutoCreatePDFPrinter_AllowedDescription {
            get { return Raw.AutoCreatePDFPrinter_AllowedDescription; }
        }

        public string AutoCreatePDFPrinter_Explanation {
            get { return Raw.AutoCreatePDFPrinter_Explanation; }
        }

        public string AutoCreatePDFPrinter_Name {
            get { return Raw.AutoCreatePDFPrinter_Name; }
        }

        public string AutoCreatePDFPrinter_ProhibitedDescription {
            get { return Raw.AutoCreatePDFPrinter_ProhibitedDescription; }
        }

        /// <summary>
        ///   Retrieves localized resources for pure resource strings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        public sealed class RawInstance {

            /// <summary>
            /// Back-reference to the owning StringsInstance, set once by the constructor. Every
            /// getter reads Culture through it, which is why this reader has no culture of its own.
            /// </summary>
            private StringsInstance _parent;

            /// <summary>
            /// Public, so other code can build another raw reader bound to any StringsInstance. A
            /// null parent is stored as given, and every getter then throws NullReferenceException
            /// when it reads _parent.Culture.
            /// </summary>
            public RawInstance(StringsInstance parent) {
                this._parent = parent;
            }

            /// <summary>
            /// Looks up the key in the outer class's static ResourceManager, reachable without
            /// qualification from this nested class, using the owner's current Culture. The literal
            /// is the key. Renaming the property leaves the lookup intact, but editing the literal
            /// to a key the store lacks makes this return null.
            /// </summary>
            public string AllowDirectConnectToPrintServer_Explanation {
                get { return ResourceManager.GetString("AllowDirectConnectToPrintServer_Explanation", this._parent.Culture); }
            }

            /// <summary>
            /// With the owner's Culture null, the manager uses the calling thread's current UI
            /// culture. Two threads with UI cultures fr-FR and de-DE can therefore read different
            /// languages from the same instance at the same time.
            /// </summary>
            public string AllowDirectConnectToPrintServer_Name {
                get { return ResourceManager.GetString("AllowDirectConnectToPrintServer_Name", this._parent.Culture); }
            }

            public string AllowInboxDriverAutoInstall_Explanation {
                get { return ResourceManager.GetString("AllowInboxDriverAutoInstall_Explanation", this._parent.Culture); }
            }

            public string AllowInboxDriverAutoInstall_Name {
                get { return ResourceManager.GetString("AllowInboxDriverAutoInstall_Name", this._parent.Culture); }
            }

            /// <summary>
            /// The fallback example: with Culture set to fr-CA, the manager tries fr-CA, then fr,
            /// then the neutral resources, and returns the first value found for this key.
            /// </summary>
            public string AutoCreateClientPrintersEnum_All {
                get { return ResourceManager.GetString("AutoCreateClientPrintersEnum_All", this._parent.Culture); }
            }

            public string AutoCreateClientPrintersEnum_DefaultOnly {
                get { return ResourceManager.GetString("AutoCreateClientPrintersEnum_DefaultOnly", this._parent.Culture); }
            }

            public string AutoCreateClientPrintersEnum_LocalOnly {
                get { return ResourceManager.GetString("AutoCreateClientPrintersEnum_LocalOnly", this._parent.Culture); }
            }

            public string AutoCreateClientPrintersEnum_None {
                get { return ResourceManager.GetString("AutoCreateClientPrintersEnum_None", this._parent.Culture); }
            }

            public string AutoCreateClientPrinters_Explanation {
                get { return ResourceManager.GetString("AutoCreateClientPrinters_Explanation", this._parent.Culture); }
            }

            public string AutoCreateClientPrinters_Name {
                get { return ResourceManager.GetString("AutoCreateClientPrinters_Name", this._parent.Culture); }
            }

            /// <summary>
            /// When no resource set in the fallback chain has the key, GetString returns null. The
            /// outer forwarder passes that null straight on, so callers displaying the text must
            /// allow for it.
            /// </summary>
            public string AutoCreateGenericUPDPrinterEnum_Create {
                get { return ResourceManager.GetString("AutoCreateGenericUPDPrinterEnum_Create", this._parent.Culture); }
            }

            public string AutoCreateGenericUPDPrinterEnum_DoNotCreate {
                get { return ResourceManager.GetString("AutoCreateGenericUPDPrinterEnum_DoNotCreate", this._parent.Culture); }
            }

            public string AutoCreateGenericUPDPrinter_Explanation {
                get { return ResourceManager.GetString("AutoCreateGenericUPDPrinter_Explanation", this._parent.Culture); }
            }

            public string AutoCreateGenericUPDPrinter_Name {
                get { return ResourceManager.GetString("AutoCreateGenericUPDPrinter_Name", this._parent.Culture); }
            }

            /// <summary>
            /// If not even the neutral resources can be found, GetString throws
            /// MissingManifestResourceException rather than returning null. This affects every
            /// getter at once, since they all share one manager.
            /// </summary>
            public string Category_ClientPrinters {
                get { return ResourceManager.GetString("Category_ClientPrinters", this._parent.Culture); }
            }

            public string ClientPrinterNamesEnum_LegacyPrinterNames {
                get { return ResourceManager.GetString("ClientPrinterNamesEnum_LegacyPrinterNames", this._parent.Culture); }
            }

            public string ClientPrinterNamesEnum_StandardPrinterNames {
                get { return ResourceManager.GetString("ClientPrinterNamesEnum_StandardPrinterNames", this._parent.Culture); }
            }

            public string ClientPrinterNames_Explanation {
                get { return ResourceManager.GetString("ClientPrinterNames_Explanation", this._parent.Culture); }
            }

            public string ClientPrinterNames_Name {
                get { return ResourceManager.GetString("ClientPrinterNames_Name", this._parent.Culture); }
            }

            public string DefaultClientPrinter_Explanation {
                get { return ResourceManager.GetString("DefaultClientPrinter_Explanation", this._parent.Culture); }
            }

            public string DefaultClientPrinter_Name {
                get { return ResourceManager.GetString("DefaultClientPrinter_Name", this._parent.Culture); }
            }

            public string DefaultSessionFlags_Explanation {
                get { return ResourceManager.GetString("DefaultSessionFlags_Explanation", this._parent.Culture); }
            }

            public string DefaultSessionFlags_Name {
                get { return ResourceManager.GetString("DefaultSessionFlags_Name", this._parent.Culture); }
            }

            /// <summary>
            /// If the value stored under this key is not a string, GetString throws
            /// InvalidOperationException. The getter's type does not change what the store holds.
            /// </summary>
            public string DoNotAdjustDefaultPrinter {
                get { return ResourceManager.GetString("DoNotAdjustDefaultPrinter", this._parent.Culture); }
            }

            public string DraftDPI {
                get { return ResourceManager.GetString("DraftDPI", this._parent.Culture); }
            }

            public string DriverMappingList_Explanation {
                get { return ResourceManager.GetString("DriverMappingList_Explanation", this._parent.Culture); }
            }

            public string DriverMappingList_Name {
                get { return ResourceManager.GetString("DriverMappingList_Name", this._parent.Culture); }
            }

            /// <summary>
            /// The manager loads a resource set the first time a culture is asked for and reuses it
            /// afterwards, so repeated calls here do not reload the resources each time.
            /// </summary>
            public string ErrorCaption {
                get { return ResourceManager.GetString("ErrorCaption", this._parent.Culture); }
            }

            public string HighDPI {
                get { return ResourceManager.GetString("HighDPI", this._parent.Culture); }
            }

            public string LowDPI {
                get { return ResourceManager.GetString("LowDPI", this._parent.Culture); }
            }

            public string MediumDPI {
                get { return ResourceManager.GetString("MediumDPI", this._parent.Culture); }
            }

            /// <summary>
            /// Returns the template unformatted, with placeholders such as {0} intact. Only
            /// PrinterQueryFailed in the outer class fills them in.
            /// </summary>
            public string PrinterQueryFailed {
                get { return ResourceManager.GetString("PrinterQueryFailed", this._parent.Culture); }
            }

            public string RetainPrinterPropertiesEnum_FallbackToHost {
                get { return ResourceManager.GetString("RetainPrinterPropertiesEnum_FallbackToHost", this._parent.Culture); }
            }

            public string RetainPrinterPropertiesEnum_OnClient {
                get { return ResourceManager.GetString("RetainPrinterPropertiesEnum_OnClient", this._parent.Culture); }
            }

            public string RetainPrinterPropertiesEnum_OnHost {
                get { return ResourceManager.GetString("RetainPrinterPropertiesEnum_OnHost", this._parent.Culture); }
            }

            public string RetainPrinterProperties_Explanation {
                get { return ResourceManager.GetString("RetainPrinterProperties_Explanation", this._parent.Culture); }
            }

            public string RetainPrinterProperties_Name {
                get { return ResourceManager.GetString("RetainPrinterProperties_Name", this._parent.Culture); }
            }

            public string SelectPrinterDriverComputer {
                get { return ResourceManager.GetString("SelectPrinterDriverComputer", this._parent.Culture); }
            }

            public string PrinterAssignments_Explanation {
                get { return ResourceManager.GetString("PrinterAssignments_Explanation", this._parent.Culture); }
            }

            public string PrinterAssignments_Name {
                get { return ResourceManager.GetString("PrinterAssignments_Name", this._parent.Culture); }
            }

            public string SessionPrinters_Explanation {
                get { return ResourceManager.GetString("SessionPrinters_Explanation", this._parent.Culture); }
            }

            public string SessionPrinters_Name {
                get { return ResourceManager.GetString("SessionPrinters_Name", this._parent.Culture); }
            }

            public string SetDefaultPrinterToClientsMainPrinter {
                get { return ResourceManager.GetString("SetDefaultPrinterToClientsMainPrinter", this._parent.Culture); }
            }

            public string SynchronousCreate_Explanation {
                get { return ResourceManager.GetString("SynchronousCreate_Explanation", this._parent.Culture); }
            }

            public string SynchronousCreate_Name {
                get { return ResourceManager.GetString("SynchronousCreate_Name", this._parent.Culture); }
            }

            public string UPDDriverPreference_Explanation {
                get { return ResourceManager.GetString("UPDDriverPreference_Explanation", this._parent.Culture); }
            }

            public string UPDDriverPreference_Name {
                get { return ResourceManager.GetString("UPDDriverPreference_Name", this._parent.Culture); }
            }

            public string UPDUsageEnum_FallbackToStandard {
                get { return ResourceManager.GetString("UPDUsageEnum_FallbackToStandard", this._parent.Culture); }
            }

            public string UPDUsageEnum_FallbackToUPD {
                get { return ResourceManager.GetString("UPDUsageEnum_FallbackToUPD", this._parent.Culture); }
            }

            public string UPDUsageEnum_NoUPD {
                get { return ResourceManager.GetString("UPDUsageEnum_NoUPD", this._parent.Culture); }
            }

            public string UPDUsageEnum_UPDOnly {
                get { return ResourceManager.GetString("UPDUsageEnum_UPDOnly", this._parent.Culture); }
            }

            public string UPDUsage_Explanation {
                get { return ResourceManager.GetString("UPDUsage_Explanation", this._parent.Culture); }
            }

            public string UPDUsage_Name {
                get { return ResourceManager.GetString("UPDUsage_Name", this._parent.Culture); }
            }

            public string AllowRetainedRestoredClientPrinters_Explanation {
                get { return ResourceManager.GetString("AllowRetainedRestoredClientPrinters_Explanation", this._parent.Culture); }
            }

            public string AllowRetainedRestoredClientPrinters_Name {
                get { return ResourceManager.GetString("AllowRetainedRestoredClientPrinters_Name", this._parent.Culture); }
            }

            public string Category_Drivers {
                get { return ResourceManager.GetString("Category_Drivers", this._parent.Culture); }
            }

            public string Category_Printing {
                get { return ResourceManager.GetString("Category_Printing", this._parent.Culture); }
            }

            public string Category_UniversalPrinting {
                get { return ResourceManager.GetString("Category_UniversalPrinting", this._parent.Culture); }
            }

            public string ErrorLoggingPreferenceEnum_DoNotLog {
                get { return ResourceManager.GetString("ErrorLoggingPreferenceEnum_DoNotLog", this._parent.Culture); }
            }

            public string ErrorLoggingPreferenceEnum_LogErrorsAndWarnings {
                get { return ResourceManager.GetString("ErrorLoggingPreferenceEnum_LogErrorsAndWarnings", this._parent.Culture); }
            }

            public string ErrorLoggingPreferenceEnum_LogErrorsOnly {
                get { return ResourceManager.GetString("ErrorLoggingPreferenceEnum_LogErrorsOnly", this._parent.Culture); }
            }

            public string ErrorLoggingPreference_Explanation {
                get { return ResourceManager.GetString("ErrorLoggingPreference_Explanation", this._parent.Culture); }
            }

            public string ErrorLoggingPreference_Name {
                get { return ResourceManager.GetString("ErrorLoggingPreference_Name", this._parent.Culture); }
            }

            public string RetainPrinterPropertiesEnum_DoNotRetain {
                get { return ResourceManager.GetString("RetainPrinterPropertiesEnum_DoNotRetain", this._parent.Culture); }
            }

            /// <summary>
            /// A long key that must match the literal exactly, including the Off/On order of its
            /// two parts. Swapping them reads a different entry.
            /// </summary>
            public string UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOff {
                get { return ResourceManager.GetString("UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOff", this._parent.Culture); }
            }

            public string UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOn {
                get { return ResourceManager.GetString("UniversalPrintingPreviewPreferenceEnum_GenericOffAutoCreatedOn", this._parent.Culture); }
            }

            public string UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOff {
                get { return ResourceManager.GetString("UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOff", this._parent.Culture); }
            }

            public string UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOn {
                get { return ResourceManager.GetString("UniversalPrintingPreviewPreferenceEnum_GenericOnAutoCreatedOn", this._parent.Culture); }
            }

            public string UniversalPrintingPreviewPreference_Explanation {
                get { return ResourceManager.GetString("UniversalPrintingPreviewPreference_Explanation", this._parent.Culture); }
            }

            public string UniversalPrintingPreviewPreference_Name {
                get { return ResourceManager.GetString("UniversalPrintingPreviewPreference_Name", this._parent.Culture); }
            }

            public string AllowDirectConnectToPrintServer_AllowedDescription {
                get { return ResourceManager.GetString("AllowDirectConnectToPrintServer_AllowedDescription", this._parent.Culture); }
            }

            public string AllowDirectConnectToPrintServer_ProhibitedDescription {
                get { return ResourceManager.GetString("AllowDirectConnectToPrintServer_ProhibitedDescription", this._parent.Culture); }
            }

            public string AllowInboxDriverAutoInstall_AllowedDescription {
                get { return ResourceManager.GetString("AllowInboxDriverAutoInstall_AllowedDescription", this._parent.Culture); }
            }

            public string AllowInboxDriverAutoInstall_ProhibitedDescription {
                get { return ResourceManager.GetString("AllowInboxDriverAutoInstall_ProhibitedDescription", this._parent.Culture); }
            }

            public string AllowRetainedRestoredClientPrinters_AllowedDescription {
                get { return ResourceManager.GetString("AllowRetainedRestoredClientPrinters_AllowedDescription", this._parent.Culture); }
            }

            public string AllowRetainedRestoredClientPrinters_ProhibitedDescription {
                get { return ResourceManager.GetString("AllowRetainedRestoredClientPrinters_ProhibitedDescription", this._parent.Culture); }
            }

            public string AutoCreateGenericUPDPrinter_AllowedDescription {
                get { return ResourceManager.GetString("AutoCreateGenericUPDPrinter_AllowedDescription", this._parent.Culture); }
            }

            public string AutoCreateGenericUPDPrinter_ProhibitedDescription {
                get { return ResourceManager.GetString("AutoCreateGenericUPDPrinter_ProhibitedDescription", this._parent.Culture); }
            }

            public string SynchronousCreate_AllowedDescription {
                get { return ResourceManager.GetString("SynchronousCreate_AllowedDescription", this._parent.Culture); }
            }

            public string SynchronousCreate_ProhibitedDescription {
                get { return ResourceManager.GetString("SynchronousCreate_ProhibitedDescription", this._parent.Culture); }
            }

            public string Value_Label {
                get { return ResourceManager.GetString("Value_Label", this._parent.Culture); }
            }

            public string Category_ICA {
                get { return ResourceManager.GetString("Category_ICA", this._parent.Culture); }
            }

            public string AddButtonLabel {
                get { return ResourceManager.GetString("AddButtonLabel", this._parent.Culture); }
            }

            public string AllowRadioButtonLabel {
                get { return ResourceManager.GetString("AllowRadioButtonLabel", this._parent.Culture); }
            }

            public string ApplyCustomizedSettingsCheckBoxLabel {
                get { return ResourceManager.GetString("ApplyCustomizedSettingsCheckBoxLabel", this._parent.Culture); }
            }

            public string ApplyCustomizedSettingsLabel {
                get { return ResourceManager.GetString("ApplyCustomizedSettingsLabel", this._parent.Culture); }
            }

            public string BrowseButtonLabel {
                get { return ResourceManager.GetString("BrowseButtonLabel", this._parent.Culture); }
            }

            public string CancelButtonLabel {
                get { return ResourceManager.GetString("CancelButtonLabel", this._parent.Culture); }
            }

            public string ChooseDefaultClientPrinterLabel {
                get { return ResourceManager.GetString("ChooseDefaultClientPrinterLabel", this._parent.Culture); }
            }

            public string CollatedLabel {
                get { return ResourceManager.GetString("CollatedLabel", this._parent.Culture); }
            }

            public string CopyCountLabel {
                get { return ResourceManager.GetString("CopyCountLabel", this._parent.Culture); }
            }

            public string CreateUPDRadioButtonLabel {
                get { return ResourceManager.GetString("CreateUPDRadioButtonLabel", this._parent.Culture); }
            }

            public string DoNotCreateRadioButtonLabel {
                get { return ResourceManager.GetString("DoNotCreateRadioButtonLabel", this._parent.Culture); }
            }

            public string DriverNameTextBoxLabel {
                get { return ResourceManager.GetString("DriverNameTextBoxLabel", this._parent.Culture); }
            }

            public string EditButtonLabel {
                get { return ResourceManager.GetString("EditButtonLabel", this._parent.Culture); }
            }

            public string FindDriverButtonLabel {
                get { return ResourceManager.GetString("FindDriverButtonLabel", this._parent.Culture); }
            }

            public string HeightLabel {
                get { return ResourceManager.GetString("HeightLabel", this._parent.Culture); }
            }

            public string LandscapeLabel {
                get { return ResourceManager.GetString("LandscapeLabel", this._parent.Culture); }
            }

            public string MoveDownButtonLabel {
                get { return ResourceManager.GetString("MoveDownButtonLabel", this._parent.Culture); }
            }

            public string MoveUpButtonLabel {
                get { return ResourceManager.GetString("MoveUpButtonLabel", this._parent.Culture); }
            }

            public string OKButtonLabel {
                get { return ResourceManager.GetString("OKButtonLabel", this._parent.Culture); }
            }

            public string PaperSizeLabel {
                get { return ResourceManager.GetString("PaperSizeLabel", this._parent.Culture); }
            }

            public string PortraitRadioButtonLabel {
                get { return ResourceManager.GetString("PortraitRadioButtonLabel", this._parent.Culture); }
            }

            public string AddPrinterTitle {
                get { return ResourceManager.GetString("AddPrinterTitle", this._parent.Culture); }
            }

            public string PrinterUNCPathLabel {
                get { return ResourceManager.GetString("PrinterUNCPathLabel", this._parent.Culture); }
            }

            public string PrintQualityLabel {
                get { return ResourceManager.GetString("PrintQualityLabel", this._parent.Culture); }
            }

            public string PromptForNetworkCredentialsCheckboxLabel {
                get { return ResourceManager.GetString("PromptForNetworkCredentialsCheckboxLabel", this._parent.Culture); }
            }

            public string RemoveButtonLabel {
                get { return ResourceManager.GetString("RemoveButtonLabel", this._parent.Culture); }
            }

            public string ReplaceWithRadioButtonLabel {
                get { return ResourceManager.GetString("ReplaceWithRadioButtonLabel", this._parent.Culture); }
            }

            public string SearchingForNetworkPrintersLabel {
                get { return ResourceManager.GetString("SearchingForNetworkPrintersLabel", this._parent.Culture); }
            }

            public string SelectNetworkPrinterLabel {
                get { return ResourceManager.GetString("SelectNetworkPrinterLabel", this._parent.Culture); }
            }

            public string EntireNetworkLabel {
                get { return ResourceManager.GetString("EntireNetworkLabel", this._parent.Culture); }
            }

            public string BrowseForNetworkPrinter_Title {
                get { return ResourceManager.GetString("BrowseForNetworkPrinter_Title", this._parent.Culture); }
            }

            public string SettingsButtonLabel {
                get { return ResourceManager.GetString("SettingsButtonLabel", this._parent.Culture); }
            }

            public string UseLocalComputerRadioButtonLabel {
                get { return ResourceManager.GetString("UseLocalComputerRadioButtonLabel", this._parent.Culture); }
            }

            public string UseThisComputerRadioButtonLabel {
                get { return ResourceManager.GetString("UseThisComputerRadioButtonLabel", this._parent.Culture); }
            }

            public string WidthLabel {
                get { return ResourceManager.GetString("WidthLabel", this._parent.Culture); }
            }

            public string ActionColumnHeaderLabel {
                get { return ResourceManager.GetString("ActionColumnHeaderLabel", this._parent.Culture); }
            }

            public string DriverNameColumnHeaderLabel {
                get { return ResourceManager.GetString("DriverNameColumnHeaderLabel", this._parent.Culture); }
            }

            public string LocationColumnHeaderLabel {
                get { return ResourceManager.GetString("LocationColumnHeaderLabel", this._parent.Culture); }
            }

            public string PrinterModelColumnHeaderLabel {
                get { return ResourceManager.GetString("PrinterModelColumnHeaderLabel", this._parent.Culture); }
            }

            public string ServerColumnHeaderLabel {
                get { return ResourceManager.GetString("ServerColumnHeaderLabel", this._parent.Culture); }
            }

            public string ServerDriverColumnHeaderLabel {
                get { return ResourceManager.GetString("ServerDriverColumnHeaderLabel", this._parent.Culture); }
            }

            public string SettingsColumnHeaderLabel {
                get { return ResourceManager.GetString("SettingsColumnHeaderLabel", this._parent.Culture); }
            }

            public string SharedNameColumnHeaderLabel {
                get { return ResourceManager.GetString("SharedNameColumnHeaderLabel", this._parent.Culture); }
            }

            /// <summary>
            /// The lower-case suffix is part of the key. With the manager's default case-sensitive
            /// matching, ColorOption_Color would not find this entry.
            /// </summary>
            public string ColorOption_color {
                get { return ResourceManager.GetString("ColorOption_color", this._parent.Culture); }
            }

            public string ColorOption_monochrome {
                get { return ResourceManager.GetString("ColorOption_monochrome", this._parent.Culture); }
            }

            public string DuplexOption_horizontal {
                get { return ResourceManager.GetString("DuplexOption_horizontal", this._parent.Culture); }
            }

            public string DuplexOption_simplex {
                get { return ResourceManager.GetString("DuplexOption_simplex", this._parent.Culture); }
            }

            public string TrueTypeOption_bitmap {
                get { return ResourceManager.GetString("TrueTypeOption_bitmap", this._parent.Culture); }
            }

            public string TrueTypeOption_download {
                get { return ResourceManager.GetString("TrueTypeOption_download", this._parent.Culture); }
            }

            public string TrueTypeOption_substitute {
                get { return ResourceManager.GetString("TrueTypeOption_substitute", this._parent.Culture); }
            }

            public string DuplexOption_vertical {
                get { return ResourceManager.GetString("DuplexOption_vertical", this._parent.Culture); }
            }

            public string TrueTypeOption_outline {
                get { return ResourceManager.GetString("TrueTypeOption_outline", this._parent.Culture); }
            }

            public string CollateLabel {
                get { return ResourceManager.GetString("CollateLabel", this._parent.Culture); }
            }

            public string ColorLabel {
                get { return ResourceManager.GetString("ColorLabel", this._parent.Culture); }
            }

            public string DuplexLabel {
                get { return ResourceManager.GetString("DuplexLabel", this._parent.Culture); }
            }

            public string FormNameLabel {
                get { return ResourceManager.GetString("FormNameLabel", this._parent.Culture); }
            }

            public string OverrideColorLabel {
                get { return ResourceManager.GetString("OverrideColorLabel", this._parent.Culture); }
            }

            public string OverrideCopyCountLabel {
                get { return ResourceManager.GetString("OverrideCopyCountLabel", this._parent.Culture); }
            }

            public string OverrideDuplexLabel {
                get { return ResourceManager.GetString("OverrideDuplexLabel", this._parent.Culture); }
            }

            public string OverrideFormNameLabel {
                get { return ResourceManager.GetString("OverrideFormNameLabel", this._parent.Culture); }
            }

            public string OverrideOrientationLabel {
                get { return ResourceManager.GetString("OverrideOrientationLabel", this._parent.Culture); }
            }

            public string OverridePaperSizeLabel {
                get { return ResourceManager.GetString("OverridePaperSizeLabel", this._parent.Culture); }
            }

            public string OverridePrintQualityLabel {
                get { return ResourceManager.GetString("OverridePrintQualityLabel", this._parent.Culture); }
            }

            public string OverrideScaleLabel {
                get { return ResourceManager.GetString("OverrideScaleLabel", this._parent.Culture); }
            }

            public string OverrideTrueTypeOptionLabel {
                get { return ResourceManager.GetString("OverrideTrueTypeOptionLabel", this._parent.Culture); }
            }

            public string PortraitLabel {
                get { return ResourceManager.GetString("PortraitLabel", this._parent.Culture); }
            }

            public string ScaleLabel {
                get { return ResourceManager.GetString("ScaleLabel", this._parent.Culture); }
            }

            public string TrueTypeLabel {
                get { return ResourceManager.GetString("TrueTypeLabel", this._parent.Culture); }
            }

            public string XResolutionLabel {
                get { return ResourceManager.GetString("XResolutionLabel", this._parent.Culture); }
            }

            public string YResolutionLabel {
                get { return ResourceManager.GetString("YResolutionLabel", this._parent.Culture); }
            }

            public string Category_UPDPolicies {
                get { return ResourceManager.GetString("Category_UPDPolicies", this._parent.Culture); }
            }

            public string DPILimitEnum_Draft {
                get { return ResourceManager.GetString("DPILimitEnum_Draft", this._parent.Culture); }
            }

            public string DPILimitEnum_HighResolution {
                get { return ResourceManager.GetString("DPILimitEnum_HighResolution", this._parent.Culture); }
            }

            public string DPILimitEnum_LowResolution {
                get { return ResourceManager.GetString("DPILimitEnum_LowResolution", this._parent.Culture); }
            }

            public string DPILimitEnum_MediumResolution {
                get { return ResourceManager.GetString("DPILimitEnum_MediumResolution", this._parent.Culture); }
            }

            public string DPILimitEnum_Unlimited {
                get { return ResourceManager.GetString("DPILimitEnum_Unlimited", this._parent.Culture); }
            }

            public string DPILimit_Explanation {
                get { return ResourceManager.GetString("DPILimit_Explanation", this._parent.Culture); }
            }

            public string DPILimit_Name {
                get { return ResourceManager.GetString("DPILimit_Name", this._parent.Culture); }
            }

            public string ImageCompressionLimit_Explanation {
                get { return ResourceManager.GetString("ImageCompressionLimit_Explanation", this._parent.Culture); }
            }

            public string ImageCompressionLimit_Name {
                get { return ResourceManager.GetString("ImageCompressionLimit_Name", this._parent.Culture); }
            }

            public string ImageCompressionTypeEnum_NoCompression {
                get { return ResourceManager.GetString("ImageCompressionTypeEnum_NoCompression", this._parent.Culture); }
            }

            public string ImageCompressionTypeEnum_LosslessCompression {
                get { return ResourceManager.GetString("ImageCompressionTypeEnum_LosslessCompression", this._parent.Culture); }
            }

            public string ImageCompressionTypeEnum_MinimumCompression {
                get { return ResourceManager.GetString("ImageCompressionTypeEnum_MinimumCompression", this._parent.Culture); }
            }

            public string ImageCompressionTypeEnum_MediumCompression {
                get { return ResourceManager.GetString("ImageCompressionTypeEnum_MediumCompression", this._parent.Culture); }
            }

            public string ImageCompressionTypeEnum_MaximumCompression {
                get { return ResourceManager.GetString("ImageCompressionTypeEnum_MaximumCompression", this._parent.Culture); }
            }

            public string AllowNonAdminsCheckbox {
                get { return ResourceManager.GetString("AllowNonAdminsCheckbox", this._parent.Culture); }
            }

            public string DesiredImageQualityLabel {
                get { return ResourceManager.GetString("DesiredImageQualityLabel", this._parent.Culture); }
            }

            public string FontCachingCheckbox {
                get { return ResourceManager.GetString("FontCachingCheckbox", this._parent.Culture); }
            }

            public string HeavyweightCompressionCheckbox {
                get { return ResourceManager.GetString("HeavyweightCompressionCheckbox", this._parent.Culture); }
            }

            public string ImageAndFontCachingHeading {
                get { return ResourceManager.GetString("ImageAndFontCachingHeading", this._parent.Culture); }
            }

            public string ImageCachingCheckbox {
                get { return ResourceManager.GetString("ImageCachingCheckbox", this._parent.Culture); }
            }

            public string ImageCompressionHeading {
                get { return ResourceManager.GetString("ImageCompressionHeading", this._parent.Culture); }
            }

            public string PersistentCachingHeading {
                get { return ResourceManager.GetString("PersistentCachingHeading", this._parent.Culture); }
            }

            public string PersistentFontCachingCheckbox {
                get { return ResourceManager.GetString("PersistentFontCachingCheckbox", this._parent.Culture); }
            }

            public string PersistentImageCachingCheckbox {
                get { return ResourceManager.GetString("PersistentImageCachingCheckbox", this._parent.Culture); }
            }

            public string UPDCompressionDefaults_Explanation {
                get { return ResourceManager.GetString("UPDCompressionDefaults_Explanation", this._parent.Culture); }
            }

            public string UPDCompressionDefaults_Name {
                get { return ResourceManager.GetString("UPDCompressionDefaults_Name", this._parent.Culture); }
            }

            public string EMFProcessingMode_Name {
                get { return ResourceManager.GetString("EMFProcessingMode_Name", this._parent.Culture); }
            }

            public string EMFProcessingMode_Explanation {
                get { return ResourceManager.GetString("EMFProcessingMode_Explanation", this._parent.Culture); }
            }

            public string EMFProcessingModeTypeEnum_ReprocessEMFsForPrinter {
                get { return ResourceManager.GetString("EMFProcessingModeTypeEnum_ReprocessEMFsForPrinter", this._parent.Culture); }
            }

            public string EMFProcessingModeTypeEnum_SpoolDirectlyToPrinter {
                get { return ResourceManager.GetString("EMFProcessingModeTypeEnum_SpoolDirectlyToPrinter", this._parent.Culture); }
            }

            public string AddDriverMappingCaption {
                get { return ResourceManager.GetString("AddDriverMappingCaption", this._parent.Culture); }
            }

            public string DriverMappingAllow {
                get { return ResourceManager.GetString("DriverMappingAllow", this._parent.Culture); }
            }

            public string DriverMappingDeny {
                get { return ResourceManager.GetString("DriverMappingDeny", this._parent.Culture); }
            }

            public string DriverMappingReplace {
                get { return ResourceManager.GetString("DriverMappingReplace", this._parent.Culture); }
            }

            public string DriverMappingUPD_Only {
                get { return ResourceManager.GetString("DriverMappingUPD_Only", this._parent.Culture); }
            }

            public string EditDriverMappingCaption {
                get { return ResourceManager.GetString("EditDriverMappingCaption", this._parent.Culture); }
            }

            public string SettingsModifiedLabel {
                get { return ResourceManager.GetString("SettingsModifiedLabel", this._parent.Culture); }
            }

            public string SettingsUnmodifiedLabel {
                get { return ResourceManager.GetString("SettingsUnmodifiedLabel", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_Allowed {
                get { return ResourceManager.GetString("OptimizationDefaultsView_Allowed", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_Disabled {
                get { return ResourceManager.GetString("OptimizationDefaultsView_Disabled", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_Enabled {
                get { return ResourceManager.GetString("OptimizationDefaultsView_Enabled", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_FontCaching {
                get { return ResourceManager.GetString("OptimizationDefaultsView_FontCaching", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_HeavyweightCompression {
                get { return ResourceManager.GetString("OptimizationDefaultsView_HeavyweightCompression", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_ImageCaching {
                get { return ResourceManager.GetString("OptimizationDefaultsView_ImageCaching", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_ImageQuality {
                get { return ResourceManager.GetString("OptimizationDefaultsView_ImageQuality", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_NonAdminsCanModify {
                get { return ResourceManager.GetString("OptimizationDefaultsView_NonAdminsCanModify", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_NonAdminsCannotModify {
                get { return ResourceManager.GetString("OptimizationDefaultsView_NonAdminsCannotModify", this._parent.Culture); }
            }

            public string OptimizationDefaultsView_NotAllowed {
                get { return ResourceManager.GetString("OptimizationDefaultsView_NotAllowed", this._parent.Culture); }
            }

            public string FindPrinterDriverCaption {
                get { return ResourceManager.GetString("FindPrinterDriverCaption", this._parent.Culture); }
            }

            public string FindPrinterDriverExplanation {
                get { return ResourceManager.GetString("FindPrinterDriverExplanation", this._parent.Culture); }
            }

            public string EditPrinterSettingsTabLabelAdvanced {
                get { return ResourceManager.GetString("EditPrinterSettingsTabLabelAdvanced", this._parent.Culture); }
            }

            public string EditPrinterSettingsTabLabelBasic {
                get { return ResourceManager.GetString("EditPrinterSettingsTabLabelBasic", this._parent.Culture); }
            }

            public string EditPrinterSettingsTabLabelPaper {
                get { return ResourceManager.GetString("EditPrinterSettingsTabLabelPaper", this._parent.Culture); }
            }

            public string EditPrinterSettingsTitle {
                get { return ResourceManager.GetString("EditPrinterSettingsTitle", this._parent.Culture); }
            }

            public string CustomPaperSize {
                get { return ResourceManager.GetString("CustomPaperSize", this._parent.Culture); }
            }

            /// <summary>
            /// Holds the template that ErrorPaperSizeInvalid formats. A caller reading this
            /// directly gets the placeholder unfilled.
            /// </summary>
            public string ErrorPaperSizeInvalid {
                get { return ResourceManager.GetString("ErrorPaperSizeInvalid", this._parent.Culture); }
            }

            public string ErrorInvalidNumber {
                get { return ResourceManager.GetString("ErrorInvalidNumber", this._parent.Culture); }
            }

            public string ErrorValueParameterInvalidType {
                get { return ResourceManager.GetString("ErrorValueParameterInvalidType", this._parent.Culture); }
            }

            public string ErrorInvalidFilter {
                get { return ResourceManager.GetString("ErrorInvalidFilter", this._parent.Culture); }
            }

            public string AddButtonLabelNoDots {
                get { return ResourceManager.GetString("AddButtonLabelNoDots", this._parent.Culture); }
            }

            public string PrinterAssignmentsDefaultPrinterClientMainPrinter {
                get { return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterClientMainPrinter", this._parent.Culture); }
            }

            public string PrinterAssignmentsDefaultPrinterColumn {
                get { return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterColumn", this._parent.Culture); }
            }

            public string PrinterAssignmentsDefaultPrinterDoNotAdjust {
                get { return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterDoNotAdjust", this._parent.Culture); }
            }

            public string PrinterAssignmentsDefaultPrinterNotSet {
                get { return ResourceManager.GetString("PrinterAssignmentsDefaultPrinterNotSet", this._parent.Culture); }
            }

            public string PrinterAssignmentsEditHeader {
                get { return ResourceManager.GetString("PrinterAssignmentsEditHeader", this._parent.Culture); }
            }

            /// <summary>
            /// The template for PrinterAssignmentsFormattedValue. Its placeholders have to stay
            /// within {0} to {2}, since the outer method passes exactly three arguments.
            /// </summary>
            public string PrinterAssignmentsFormattedValue {
                get { return ResourceManager.GetString("PrinterAssignmentsFormattedValue", this._parent.Culture); }
            }

            public string PrinterAssignmentsNameColumn {
                get { return ResourceManager.GetString("PrinterAssignmentsNameColumn", this._parent.Culture); }
            }

            public string PrinterAssignmentsNameEmptyInstruction {
                get { return ResourceManager.GetString("PrinterAssignmentsNameEmptyInstruction", this._parent.Culture); }
            }

            public string PrinterAssignmentsNameSaveButton {
                get { return ResourceManager.GetString("PrinterAssignmentsNameSaveButton", this._parent.Culture); }
            }

            public string PrinterAssignmentsSessionPrintersColumn {
                get { return ResourceManager.GetString("PrinterAssignmentsSessionPrintersColumn", this._parent.Culture); }
            }

            public string PrinterAssignmentsSessionPrintersEditSettingsModifiedTooltip {
                get { return ResourceManager.GetString("PrinterAssignmentsSessionPrintersEditSettingsModifiedTooltip", this._parent.Culture); }
            }

            public string PrinterAssignmentsSessionPrintersEditSettingsTooltip {
                get { return ResourceManager.GetString("PrinterAssignmentsSessionPrintersEditSettingsTooltip", this._parent.Culture); }
            }

            public string LocalizedFontFamilyName {
                get { return ResourceManager.GetString("LocalizedFontFamilyName", this._parent.Culture); }
            }

            public string SearchHintText {
                get { return ResourceManager.GetString("SearchHintText", this._parent.Culture); }
            }

            public string PrinterLocationLabel {
                get { return ResourceManager.GetString("PrinterLocationLabel", this._parent.Culture); }
            }

            public string PrinterModelLabel {
                get { return ResourceManager.GetString("PrinterModelLabel", this._parent.Culture); }
            }

            public string ColumnHeaderDriverName {
                get { return ResourceManager.GetString("ColumnHeaderDriverName", this._parent.Culture); }
            }

            public string ColumnHeaderEnvironment {
                get { return ResourceManager.GetString("ColumnHeaderEnvironment", this._parent.Culture); }
            }

            public string BrowseForNetworkPrinter_Caption {
                get { return ResourceManager.GetString("BrowseForNetworkPrinter_Caption", this._parent.Culture); }
            }

            public string BrowseForNetworkPrinter_Explanation {
                get { return ResourceManager.GetString("BrowseForNetworkPrinter_Explanation", this._parent.Culture); }
            }

            public string InvalidCredential_Caption {
                get { return ResourceManager.GetString("InvalidCredential_Caption", this._parent.Culture); }
            }

            public string InvalidCredential_Explanation {
                get { return ResourceManager.GetString("InvalidCredential_Explanation", this._parent.Culture); }
            }

            /// <summary>
            /// The template filled by ErrorUNCPath. Like the other templates, it is returned here
            /// as stored.
            /// </summary>
            public string ErrorUNCPath {
                get { return ResourceManager.GetString("ErrorUNCPath", this._parent.Culture); }
            }

            public string AutoCreatePDFPrinter_AllowedDescription {
                get { return ResourceManager.GetString("AutoCreatePDFPrinter_AllowedDescription", this._parent.Culture); }
            }

            public string AutoCreatePDFPrinter_Explanation {
                get { return ResourceManager.GetString("AutoCreatePDFPrinter_Explanation", this._parent.Culture); }
            }

            public string AutoCreatePDFPrinter_Name {
                get { return ResourceManager.GetString("AutoCreatePDFPrinter_Name", this._parent.Culture); }
            }

            /// <summary>
            /// The last raw getter. It uses the same owner-culture lookup as every other member of
            /// this class.
            /// </summary>
            public string AutoCreatePDFPrinter_ProhibitedDescription {
                get { return ResourceManager.GetString("AutoCreatePDFPrinter_ProhibitedDescription", this._parent.Culture); }
            }
        }
    }
}
