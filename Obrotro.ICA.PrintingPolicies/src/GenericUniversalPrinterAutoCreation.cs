/*
 * Holds the on/off policy for automatically creating a generic universal printer. Its single State
 * is stored under the key "State" in a TransactionalPropertyBag. The bag also holds change
 * subscribers and raises Preparing, which runs the empty Validate. ReadMetadata returns static UI
 * and template data without needing an instance.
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
    public sealed class GenericUniversalPrinterAutoCreation : INotifyPropertyChanged
    {
        #region Constructor
        public GenericUniversalPrinterAutoCreation()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Allows an auto created universal printer to be automatically created. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.State State
        {
            // Here State itself carries SettingParameter and uses the State type, so the bag holds
            // no separate Value entry.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.State>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // LegacyName0 holds a second category path under UniversalPrinting beside
            // ObrotroCategory. RelatedSettings is a semicolon-separated list, and its first entry,
            // UPDUsage, is the template name that UniversalPrintDriverUsage uses. The default
            // "false" is a string, and UI_EnabledDisabled is present with an empty value.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters" }
                ,{ "LegacyName0", "ICA\\Printing\\UniversalPrinting\\GenericUniversalPrinterAutoCreation" }
                ,{ "default", "false" }
                ,{ "UI_EnabledDisabled", string.Empty }
                ,{ "ExternalName", "GenericUniversalPrinterAutoCreation" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "RelatedSettings", "UPDUsage;UPDDriverPreference" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "AutoCreateGenericUPDPrinter" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }
                ,{ "Template.InternalName", "AutoCreateGenericUPDPrinter" }
            };
        }

        #region Change Notification
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are handed to the bag together with this instance, so the class keeps no
            // delegate of its own. Removing a handler needs the same delegate that was added.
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
