/*
 * Holds the printer driver configuration mode policy as a StateDefault State plus a
 * UniversalPrintingOption Value, both kept by key in a TransactionalPropertyBag. The bag carries
 * reads, writes and change subscribers, and it raises Preparing, which runs the empty Validate.
 * ReadMetadata returns static UI and template data. Its template name, UPDUsage, is the one
 * GenericUniversalPrinterAutoCreation lists in RelatedSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    [SettingDataObject()]
    public sealed class UniversalPrintDriverUsage : INotifyPropertyChanged
    {
        #region Constructor
        public UniversalPrintDriverUsage()
        {
            _properties = new TransactionalPropertyBag(this);
            // This is wired in the constructor right after the bag is created, so no instance can
            // reach Preparing without Validate attached.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Chooses the printer driver configuration mode. 
        //</Summary>
        public Obrotro.ICA.PrintingPolicies.StateDefault State
        {
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        // Chooses the printer driver configuration mode. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.UniversalPrintingOption Value
        {
            // Only Value carries SettingParameter; State has no attribute here, unlike the classes
            // where State is the sole parameter.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.UniversalPrintingOption>("Value"); }
            set { _properties.Set("Value", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // enumerationType is "UPDUsageEnum", which differs from the Value property's type
            // name, UniversalPrintingOption. The category is ICA\\Printing\\Drivers, with
            // LegacyName0 under UniversalPrinting. The default "FallbackToUPD" is stored as text.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\Drivers" }
                ,{ "LegacyName0", "ICA\\Printing\\UniversalPrinting\\UniversalPrinting" }
                ,{ "default", "FallbackToUPD" }
                ,{ "enumerationType", "UPDUsageEnum" }
                ,{ "EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" }
                ,{ "ExternalName", "UniversalPrintDriverUsage" }
                ,{ "sv", "P=XA;P=XD" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "UPDUsage" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" }
                ,{ "Template.InternalName", "UPDUsage" }
            };
        }

        #region Change Notification
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribing adds nothing to the class itself, because the handler and this instance
            // are handed straight to the bag.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        #endregion

        #region Validation Logic

        public void Validate()
        {
        }
        #endregion
    }
}
