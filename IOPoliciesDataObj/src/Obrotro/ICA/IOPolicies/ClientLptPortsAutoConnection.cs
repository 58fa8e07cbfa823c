/*
 * Defines the policy setting object for automatic client LPT port connection, with one State
 * parameter held in a TransactionalPropertyBag. Change handlers are stored by the bag, and the
 * bag's Preparing event calls Validate. ReadMetadata pairs the ExternalName
 * ClientLptPortsAutoConnection with the template and internal name AutoConnectClientLptPorts, the
 * prefix of the four matching resource keys.
 */
namespace Obrotro.ICA.IOPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using IOPoliciesDataObj.Properties;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    [SettingDataObject]
    public sealed class ClientLptPortsAutoConnection : INotifyPropertyChanged
    {
        public ClientLptPortsAutoConnection()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public State State

        {
            get { return _properties.Get<State>("State"); }
            // Values go into the bag under "State"; the getter's Get<State> must use the same key
            // and type to read them back.
            set { _properties.Set("State", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Matches the COM port setting's category, default and "sv" entries, differing only in
            // its names and in its related setting, AllowLptPortRedirection.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                {"ObrotroCategory", @"ICA\Ports"},
                {"default", "false"},
                {"UI_EnabledDisabled", string.Empty},
                {"ExternalName", "ClientLptPortsAutoConnection"},
                {"sv", "P=XA;P=XD,5.0,5.6;P=XD,7.9,*"},
                {"RelatedSettings", "AllowLptPortRedirection"},
                {"Template.Parameter.phase", "$cpt:Phase.User"},
                {"Template.Parameter.path", "IO"},
                {"Template.Parameter.name", "AutoConnectClientLptPorts"},
                {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                {"Template.InternalName", "AutoConnectClientLptPorts"},
            };
        }

        private readonly TransactionalPropertyBag _properties;
    }
}
