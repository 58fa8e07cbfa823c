using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting for waiting until printers are created. It is a single State kept in the
    /// transactional bag.
    /// </summary>
    [SettingDataObject()]
    public sealed class WaitForPrintersToBeCreated : INotifyPropertyChanged
    {
        #region Constructor
        public WaitForPrintersToBeCreated()
        {
            _properties = new TransactionalPropertyBag(this);
            // Preparing calls Validate before each commit. It is empty, so every State is
            // accepted.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Allows the Obrotro XenApp OS convenience layer to become responsible for ensuring that all printer names on the client are mapped in session. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.State State
        {
            // "State" key shared by the getter and the setter.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.State>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // "default" is "false". The "sv" value ends in "M;" where the others end in "B;", so
            // this setting's support entry differs from the rest.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing" }
                ,{ "default", "false" }
                ,{ "UI_EnabledDisabled", string.Empty }
                ,{ "ExternalName", "WaitForPrintersToBeCreated" }
                ,{ "sv", "P=XA;P=XD,*,*,M;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "SynchronousCreate" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }
                ,{ "Template.InternalName", "SynchronousCreate" }
            };
        }

        #region Change Notification
        /// <summary>
        /// The property bag raises change events with this object as the sender.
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
