/*
 * Models a setting with two stored values, State and an option Value, both kept in a transactional
 * property bag under the keys "State" and "Value". Only Value carries the SettingParameter
 * attribute. Raising the bag's Preparing event calls Validate, and the bag also stores the
 * PropertyChanged handlers. A static method supplies the setting's metadata as case-insensitive
 * string pairs.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject()]
    public sealed class AutoClientReconnectLogging : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public AutoClientReconnectLogging()
        {
            _properties = new TransactionalPropertyBag(this);
            // The handler captures this, so Validate runs on the owning instance whatever sender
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
        public AutoClientReconnectLoggingOption Value
        {
            get { return _properties.Get<AutoClientReconnectLoggingOption>("Value"); }
            // The setter stores any value of the option type, with no range check.
            set { _properties.Set<AutoClientReconnectLoggingOption>("Value", value); }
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
            // All values are text, so "default" names the option as a string that a caller must
            // parse. The two edit UI keys, "EditUI" and "Template.EditUI", hold different values.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { @"ObrotroCategory",@"ICA\AutoClientReconnect" },
            { @"enumerationType",@"ACRLogEventsEnum" },
            { @"default",@"DoNotLogACREvents" },
            { @"EditUI",@"Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit" },
            { @"ExternalName",@"AutoClientReconnectLogging" },
            { @"sv",@"P=XA;P=XD,*,*,B;" },
            { @"Template.Parameter.phase",@"$t:Phase.Machine" },
            { @"Template.Parameter.path",@"ICAPolicies" },
            { @"Template.Parameter.name",@"ACRLogEvents" },
            { @"Template.EditUI",@"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
            { @"Template.InternalName",@"ACRLogEvents" },
            };
        }
    }
}
