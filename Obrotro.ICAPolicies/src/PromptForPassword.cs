/*
 * Models a setting whose single parameter, State, is kept in a transactional property bag and read
 * and written under the key "State". Raising the bag's Preparing event calls Validate, and the bag
 * stores the PropertyChanged handlers. A static method gives the setting's metadata as
 * case-insensitive string pairs.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject()]
    public sealed class PromptForPassword : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public PromptForPassword()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) =>
            {
                this.Validate();
            };
        }

        [SettingParameter()]
        public State State
        {
            // If State is read before it is set, the result is whatever the bag's Get returns for
            // that key.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set<State>("State", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        { 
            return;
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // All values are text: "default" is the string "false", not a bool, and a caller must
            // parse it. A new dictionary is built on each call.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { @"ObrotroCategory",@"ICA\Security" },
            { @"default",@"false" },
            { @"UI_EnabledDisabled",@"" },
            { @"sv",@"P=XA" },
            { @"Template.Parameter.phase",@"$t:Phase.Machine" },
            { @"Template.Parameter.path",@"ICAPolicies" },
            { @"Template.Parameter.name",@"PromptForPassword" },
            { @"Template.EditUI",@"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
            { @"Template.InternalName",@"PromptForPassword" },
            };
        }
    }
}
