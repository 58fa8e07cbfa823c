/*
 * Defines one policy setting object, whose only value (State) lives in a transactional property
 * bag, plus the enums used by the printing policy settings. The constructor creates the bag with
 * this object as its owner and routes the bag's Preparing event to Validate. Property reads and
 * writes and PropertyChanged subscriptions all go through that same bag. ReadMetadata returns
 * fixed key/value pairs describing the setting. Attributes on the enums map members to internal
 * names or display indexes, and several enums give members explicit numeric values that differ
 * from their declaration order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.PrintingPolicies
{
    [SettingDataObject]
    public sealed class AutoCreatePDFPrinter : INotifyPropertyChanged
    {
        #region fields

        /// <summary>
        /// Holds the property values and the PropertyChanged handlers; it is assigned once in the
        /// constructor and is never replaced.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        #endregion fields

        #region constructors

        public AutoCreatePDFPrinter()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Hooks Validate to the bag's Preparing event, so Validate runs each time the bag
            // raises it.
            this._properties.Preparing += (s, e) => this.Validate();
        }

        #endregion constructors

        #region properties

        [SettingParameter]
        public State State
        {
            // The "State" key must match the one used in the setter; a different spelling would
            // read a different slot in the bag.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set("State", value); }
        }

        #endregion properties

        #region events

        /// <summary>
        /// Subscriptions are passed on to the property bag together with this instance, so the
        /// class declares no event field of its own.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this._properties.AddPropertyChangedHandler(this, value); }
            remove { this._properties.RemovePropertyChangedHandler(this, value); }
        }

        #endregion events

        #region methods

        public void Validate()
        {
        }

        /// <summary>
        /// Builds a new dictionary on every call, so a caller that changes the result does not
        /// affect other callers. Keys compare ordinal ignore-case, so "DEFAULT" finds the "default"
        /// entry.
        /// </summary>
        public static Dictionary<String, String> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters"},
                { "default", "false"},
                { "UI_EnabledDisabled", string.Empty},
                { "sv", @"P=XD,7.6,*,B;"},
                { "Template.Parameter.phase", @"$cpt:Phase.User"},
                { "Template.Parameter.path", @"PrintingPolicies"},
                { "Template.Parameter.name", @"AutoCreatePDFPrinter"},
                { "Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                { "Template.InternalName", @"AutoCreatePDFPrinter"}
            };
        }

        #endregion methods
    }

    /// <summary>
    /// Each member maps to a differently spelled internal name through its attribute; for example,
    /// DefaultPrinterOnly maps to "DefaultOnly". Renaming a member leaves that name unchanged.
    /// </summary>
    [SettingEnum(InternalName = "AutoCreateClientPrintersEnum")]
    public enum AutoCreateClientPrinters
    {
        [SettingEnumValue(InternalName = "None")]
        DoNotAutoCreate,
        [SettingEnumValue(InternalName = "DefaultOnly")]
        DefaultPrinterOnly,
        [SettingEnumValue(InternalName = "LocalOnly")]
        LocalPrintersOnly,
        [SettingEnumValue(InternalName = "All")]
        AllPrinters
    }

    [SettingEnum(InternalName = "ErrorLoggingPreferenceEnum")]
    public enum AutoCreationEventLogPreferenceOption
    {
        /// <summary>
        /// No value attributes are used here, so the members keep the implicit values 0 to 2 in
        /// declaration order.
        /// </summary>
        LogErrorsOnly,
        LogErrorsAndWarnings,
        DoNotLog
    }

    [SettingEnum(InternalName = "ClientPrinterNamesEnum")]
    public enum ClientPrinterNamesOption
    {
        StandardPrinterNames,
        LegacyPrinterNames
    }

    /// <summary>
    /// Numeric values and Index attributes follow different orders. Unlimited has value 0 but Index
    /// 4, so ordering by value would put it first.
    /// </summary>
    [SettingEnum]
    public enum DPILimitEnum
    {
        [SettingEnumValue(Index = 0)]
        Draft = 150,
        [SettingEnumValue(Index = 1)]
        LowResolution = 300,
        [SettingEnumValue(Index = 2)]
        MediumResolution = 600,
        [SettingEnumValue(Index = 3)]
        HighResolution = 1200,
        [SettingEnumValue(Index = 4)]
        Unlimited = 0
    }

    public enum DefaultPrinterOption
    {
        NotConfigured,
        DoNotAdjust,
        ClientDefault,
        SpecificPrinter
    }

    /// <summary>
    /// Index order and numeric value run in reverse: ReprocessEMFsForPrinter has Index 0 but value
    /// 1.
    /// </summary>
    [SettingEnum]
    public enum EMFProcessingModeTypeEnum
    {
        [SettingEnumValue(Index = 0)]
        ReprocessEMFsForPrinter = 1,
        [SettingEnumValue(Index = 1)]
        SpoolDirectlyToPrinter = 0
    }

    /// <summary>
    /// The interface is internal to the assembly and pairs the default printer choice with a
    /// printer name string.
    /// </summary>
    interface IHaveDefaultPrinter
    {
        DefaultPrinterOption DefaultPrinterOption { get; set; }
        String SpecificDefaultPrinter { get; set; }
    }

    [SettingEnum]
    public enum ImageCompressionTypeEnum
    {
        /// <summary>
        /// NoCompression is -1, so default(ImageCompressionTypeEnum), which is 0, is
        /// LosslessCompression rather than NoCompression.
        /// </summary>
        NoCompression = -1,
        LosslessCompression = 0,
        MinimumCompression = 1,
        MediumCompression = 2,
        MaximumCompression = 3
    }

    public enum PrintColor
    {
        Monochrome = 1,
        Color = 2
    }

    public enum PrintDuplex
    {
        Simplex = 1,
        Vertical = 2,
        Horizontal = 3
    }

    public enum PrintOrientation
    {
        Portrait = 0,
        Landscape = 1
    }

    public enum PrintQuality
    {
        /// <summary>
        /// Custom is 0 while the named levels are negative, so default(PrintQuality) is Custom.
        /// </summary>
        Custom = 0,
        High = -4,
        Medium = -3,
        Low = -2,
        Draft = -1
    }

    public enum PrintTrueTypeOption
    {
        Bitmap = 1,
        Download = 2,
        Substitute = 3,
        Outline = 4
    }

    [SettingEnum(InternalName = "RetainPrinterPropertiesEnum")]
    public enum PrinterPropertiesRetentionOption
    {
        [SettingEnumValue(InternalName = "OnClient")]
        SavedOnClientDevice,
        [SettingEnumValue(InternalName = "OnHost")]
        RetainedInUserProfile,
        [SettingEnumValue(InternalName = "FallbackToHost")]
        FallbackToProfile,
        /// <summary>
        /// This is the only member of the enum without an InternalName attribute.
        /// </summary>
        DoNotRetain
    }

    [SettingEnum(IsState = true)]
    public enum State
    {
        /// <summary>
        /// NotConfigured is value 0, so default(State) is NotConfigured; the same holds for
        /// StateAllowed and StateDefault.
        /// </summary>
        NotConfigured,
        Enabled,
        Disabled
    }

    [SettingEnum(IsState = true)]
    public enum StateAllowed
    {
        NotConfigured,
        Allowed,
        Prohibited
    }

    [SettingEnum(IsState = true)]
    public enum StateDefault
    {
        NotConfigured,
        Enabled,
        UseDefault
    }

    /// <summary>
    /// Only SpecificOnly and FallbackToSpecific carry renamed internal names; UpdOnly and
    /// FallbackToUpd have no value attribute.
    /// </summary>
    [SettingEnum(InternalName = "UPDUsageEnum")]
    public enum UniversalPrintingOption
    {
        [SettingEnumValue(InternalName = "NoUPD")]
        SpecificOnly,
        UpdOnly,
        FallbackToUpd,
        [SettingEnumValue(InternalName = "FallbackToStandard")]
        FallbackToSpecific
    }

    [SettingEnum(InternalName = "UniversalPrintingPreviewPreferenceEnum")]
    public enum UniversalPrintingPreviewPreferenceOption
    {
        /// <summary>
        /// Each internal name encodes two on/off flags. GenericOnly maps to
        /// "GenericOnAutoCreatedOff", the reverse of AutoCreatedOnly.
        /// </summary>
        [SettingEnumValue(InternalName = "GenericOffAutoCreatedOff")]
        NoPrintPreview,
        [SettingEnumValue(InternalName = "GenericOffAutoCreatedOn")]
        AutoCreatedOnly,
        [SettingEnumValue(InternalName = "GenericOnAutoCreatedOff")]
        GenericOnly,
        [SettingEnumValue(InternalName = "GenericOnAutoCreatedOn")]
        AutoCreatedAndGeneric
    }
}
