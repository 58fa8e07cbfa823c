/*
 * Holds the shadow logging setting as one value of the plain State enum, not StateAllowed, stored
 * in a TransactionalPropertyBag and marked [SettingParameter]. PropertyChanged subscriptions are
 * forwarded to the bag, and Validate is tied to the bag's Preparing event. ReadMetadata returns a
 * default of true, an empty UI_EnabledDisabled entry and a user-phase template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class ShadowLogging : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ShadowLogging()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
}
        [SettingParameter]
        public State State
        {
            // State is both the property's name and its type here. Inside the generic argument,
            // the name refers to the enum type, so the bag is read as a State value.
            get { return _properties.Get<State>("State"); }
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
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\Shadowing"},
                       {"default", "true"},
                       {"UI_EnabledDisabled", String.Empty},
                       {"sv", "P=XA"},
                       {"RelatedSettings", "AllowShadowSession"},
                       {"Template.Parameter.phase", "$t:Phase.User"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "ShadowLogging"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                       {"Template.InternalName", "ShadowLogging"}
                   };
        }
    }
}
