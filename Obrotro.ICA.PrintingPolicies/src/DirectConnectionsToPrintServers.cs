using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting object for direct connections to print servers. All state lives in the transactional
    /// property bag, so a property change is notified and can be rolled back with the transaction.
    /// </summary>
    [SettingDataObject()]
    public sealed class DirectConnectionsToPrintServers : INotifyPropertyChanged
    {
        #region Constructor
        public DirectConnectionsToPrintServers()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag prepares to commit, so any rule added there is
            // checked before a change is kept. It is empty now, so every State value passes.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Allows a user to print to a printer bypassing the print server. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.State State
        {
            // The key "State" must match the setter's key, because the bag stores values by name
            // and a mismatch would read a different entry.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.State>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are compared ignoring case, so "Default" and "default" find the same entry. A
            // duplicate key in the initializer would throw ArgumentException on every call.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\ClientPrinters" }
                ,{ "default", "true" }
                ,{ "UI_EnabledDisabled", string.Empty }
                ,{ "ExternalName", "DirectConnectionsToPrintServers" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "AllowDirectConnectToPrintServer" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }
                ,{ "Template.InternalName", "AllowDirectConnectToPrintServer" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Handlers are stored in the property bag, not in a field here, so notifications come from
        /// the bag when it sets a value and carry this object as the sender.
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
