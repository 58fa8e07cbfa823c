/*
 * Holds one policy setting whose value is an AutoClientReconnectAuthentication choice plus a
 * StateDefault state. Both are kept in a TransactionalPropertyBag rather than in fields. Property
 * reads and writes, and PropertyChanged subscriptions, all go through that bag, and the
 * constructor hooks Validate to the bag's Preparing event. ReadMetadata is static and needs no
 * instance: it returns the setting's descriptive key/value pairs, with keys matched without regard
 * to case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class AutoClientReconnectAuthenticationRequired : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public AutoClientReconnectAuthenticationRequired()
        {
            // The bag is built before the Preparing hook is attached, because the hook is added to
            // that bag. Each instance gets its own bag and exactly one handler.
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public AutoClientReconnectAuthentication Value
        {
            // Get and Set here use the same key string, Value. The two strings must stay identical
            // for the property to read back what its setter wrote.
            get { return _properties.Get<AutoClientReconnectAuthentication>("Value"); }
            set { _properties.Set("Value", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {}

        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\AutoClientReconnect"},
                       {"enumerationType", "ACRRequireAuthEnum"},
                       {"default", "DoNotRequireAuth"},
                       {"EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit"},
                       {"ExternalName", "AutoClientReconnectAuthenticationRequired"},
                       {"sv", "P=XD,*,*,B;"},
                       {"RelatedSettings", "AllowAutoClientReconnect"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "ACRRequireAuth"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "ACRRequireAuth"}
                   };
        }
    }
}
