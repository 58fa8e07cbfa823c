using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting for retained and restored client printers. It uses the StateAllowed type instead of
    /// State.
    /// </summary>
    [SettingDataObject()]
    public sealed class RetainedAndRestoredClientPrinters : INotifyPropertyChanged
    {
        #region Constructor
        public RetainedAndRestoredClientPrinters()
        {
            _properties = new TransactionalPropertyBag(this);
            // Preparing calls Validate before commit. It is empty, so there is no check yet.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Allow client printers to appear in the list of available printers in the user's session. By default, no client printers appear in the list of printers. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.StateAllowed State
        {
            // Reads the StateAllowed value stored under "State". The type must match what the
            // setter stored, or the typed read may fail.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.StateAllowed>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // This is the only setting here without "UI_EnabledDisabled", and its "sv" value
            // carries a bounded version range, 5.0 to 5.6, instead of the open "*,*" form used by
            // the others.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters" }
                ,{ "default", "true" }
                ,{ "ExternalName", "RetainedAndRestoredClientPrinters" }
                ,{ "sv", "P=XA;P=XD,5.0,5.6" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "AllowRetainedRestoredClientPrinters" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }
                ,{ "Template.InternalName", "AllowRetainedRestoredClientPrinters" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Notifications are raised by the bag when values are set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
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
