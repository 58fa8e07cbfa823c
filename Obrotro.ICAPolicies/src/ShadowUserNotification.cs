/*
 * Holds the ShadowNotifyUser setting as one State value, kept in a TransactionalPropertyBag and
 * marked [SettingParameter]. Reads, writes and PropertyChanged subscriptions go through the bag,
 * and Validate is attached to its Preparing event. ReadMetadata gives a default of true, an empty
 * UI_EnabledDisabled entry, a user-phase template and two related settings separated by a
 * semicolon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class ShadowUserNotification : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ShadowUserNotification()
        {
            _properties = new TransactionalPropertyBag(this);
            // There is one handler per instance: the sender and arguments are ignored, and
            // Validate is invoked on each Preparing event.
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public State State
        {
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

        /// <summary>
        /// Builds a new dictionary on every call, so a caller may change the one it gets without
        /// affecting later calls.
        /// </summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\Shadowing"},
                       {"default", "true"},
                       {"UI_EnabledDisabled", String.Empty},
                       {"ExternalName", "ShadowUserNotification"},
                       {"sv", "P=XA"},
                       {"RelatedSettings", "AllowShadowSession;ShadowAllowList"},
                       {"Template.Parameter.phase", "$t:Phase.User"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "ShadowNotifyUser"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                       {"Template.InternalName", "ShadowNotifyUser"}
                   };
        }
    }
}
