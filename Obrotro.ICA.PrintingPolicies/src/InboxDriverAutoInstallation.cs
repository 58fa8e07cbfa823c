using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

//This file is auto-generated. Manual changes to this file may be overwritten.

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// Setting object for the automatic installation of bundled drivers. All state lives in the
    /// transactional property bag, so changes are notified and can be rolled back.
    /// </summary>
    [SettingDataObject()]
    public sealed class InboxDriverAutoInstallation : INotifyPropertyChanged
    {
        #region Constructor
        public InboxDriverAutoInstallation()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate is hooked to Preparing, so it runs before each commit. It is empty, so
            // nothing is rejected yet.
            _properties.Preparing += (s,e) => Validate();
        }
        #endregion
        private readonly TransactionalPropertyBag _properties;

        //<Summary>
        // Allows for drivers bundled with the operating system to be auto installed. 
        //</Summary>
        [SettingParameter()]
        public Obrotro.ICA.PrintingPolicies.State State
        {
            // The getter and setter must use the same "State" key, or reads would not see what was
            // written.
            get { return _properties.Get<Obrotro.ICA.PrintingPolicies.State>("State"); }
            set { _properties.Set("State", value); }
        }
        //<Summary>
        //UI metadata for this setting. As new attributes are added, these can be translated for any downlevel servers.
        //</Summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys ignore case. The "default" entry is the text "true", not a bool, so the editor
            // has to parse it.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "ICA\\Printing\\Drivers" }
                ,{ "default", "true" }
                ,{ "UI_EnabledDisabled", string.Empty }
                ,{ "ExternalName", "InboxDriverAutoInstallation" }
                ,{ "sv", "P=XA;P=XD,*,*,B;" }
                ,{ "Template.Parameter.phase", "$cpt:Phase.User" }
                ,{ "Template.Parameter.path", "PrintingPolicies" }
                ,{ "Template.Parameter.name", "AllowInboxDriverAutoInstall" }
                ,{ "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" }
                ,{ "Template.InternalName", "AllowInboxDriverAutoInstall" }
            };
        }

        #region Change Notification
        /// <summary>
        /// Subscriptions are passed on to the property bag, which raises PropertyChanged with this
        /// object as the sender.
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
