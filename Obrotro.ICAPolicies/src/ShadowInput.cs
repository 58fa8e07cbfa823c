/*
 * Holds the allow/prohibit setting for shadowing input as a single StateAllowed State kept in a
 * TransactionalPropertyBag, with State marked as the [SettingParameter]. Its metadata template
 * phase is $t:Phase.User rather than $t:Phase.Machine. ReadMetadata gives a default of true and
 * lists two related settings separated by a semicolon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class ShadowInput : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ShadowInput()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag raises Preparing; the handler is attached once, in
            // this constructor, for the life of the instance.
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public StateAllowed State
        {
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set("State", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            // Removal is also forwarded to the bag, so a handler has to be removed through this
            // event to be dropped.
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
                       {"ExternalName", "ShadowInput"},
                       {"sv", "P=XA"},
                       {"RelatedSettings", "AllowShadowSession;ShadowAllowList"},
                       {"Template.Parameter.phase", "$t:Phase.User"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "ShadowAllowInput"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                       {"Template.InternalName", "ShadowAllowInput"}
                   };
        }
    }
}
