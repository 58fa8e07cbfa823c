/*
 * Holds the AllowShadowSession setting as one StateAllowed State, stored in a
 * TransactionalPropertyBag and marked [SettingParameter]. ShadowInput, ShadowLogging and
 * ShadowUserNotification list AllowShadowSession among their related settings and use
 * $t:Phase.User, while this setting's template phase is $t:Phase.Machine. The constructor attaches
 * Validate to the bag's Preparing event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class Shadowing : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public Shadowing()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public StateAllowed State
        {
            // Get and Set use the same key, State, so a stored value reads back through this
            // getter.
            get { return _properties.Get<StateAllowed>("State"); }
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
            // The category is an escaped string holding one backslash, which matches the verbatim
            // form used by the other shadowing settings.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", "ICA\\Shadowing"},
                       {"default", "true"},
                       {"ExternalName", "Shadowing"},
                       {"sv", "P=XA"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "AllowShadowSession"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                       {"Template.InternalName", "AllowShadowSession"}
                   };
        }
    }
}
