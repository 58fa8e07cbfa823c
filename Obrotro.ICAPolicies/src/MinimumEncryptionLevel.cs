/*
 * Models a setting whose parameter is an enumerated level, stored with a State in a transactional
 * property bag under the keys "State" and "Value". The setter stores whatever enum value it
 * receives, with no range check. Raising the bag's Preparing event calls Validate, and
 * PropertyChanged handlers are kept by the bag. A static method supplies the setting's metadata.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject()]
    public sealed class MinimumEncryptionLevel : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public MinimumEncryptionLevel()
        {
            _properties = new TransactionalPropertyBag(this);
            // The lambda captures this, so Validate runs on the owning instance whichever sender
            // the bag passes.
            _properties.Preparing += (s, e) =>
            {
                this.Validate();
            };
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }

        [SettingParameter()]
        public EncryptionLevel Value
        {
            get { return _properties.Get<EncryptionLevel>("Value"); }
            set { _properties.Set<EncryptionLevel>("Value", value); }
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
            // The "default" entry holds the text "Basic", not an enum value, so a reader must
            // parse it. Each call returns a new case-insensitive dictionary.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { @"ObrotroCategory",@"ICA\Security" },
            { @"enumerationType",@"MinEncryptionLevelEnum" },
            { @"default",@"Basic" },
            { @"EditUI",@"Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
            { @"ExternalName",@"MinimumEncryptionLevel" },
            { @"sv",@"P=XA;P=XD,7.0,*,M;" },
            { @"Template.Parameter.phase",@"$t:Phase.User" },
            { @"Template.Parameter.path",@"ICAPolicies" },
            { @"Template.Parameter.name",@"MinEncryptionLevel" },
            { @"Template.EditUI",@"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
            { @"Template.InternalName",@"MinEncryptionLevel" },
            };
        }
    }
}
