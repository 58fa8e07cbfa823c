/*
 * Models a setting whose parameter is a non-negative whole number, stored with a State in a
 * transactional property bag. The Value setter rejects negatives before they reach the bag.
 * Raising the bag's Preparing event calls Validate, and the bag keeps the PropertyChanged
 * handlers. A static method returns the setting's metadata, and its minimum and message entries
 * match the setter's check.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject()]
    public sealed class ConcurrentLogOnLimit : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ConcurrentLogOnLimit()
        {
            _properties = new TransactionalPropertyBag(this);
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
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // For -1 the exception is thrown and the bag keeps its earlier value. Zero and
                // every positive number are stored. The message comes from the same resource that
                // the ValidationMessage metadata entry names.
                if (value < 0)
                { throw new System.InvalidOperationException(Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage); }
                _properties.Set<int>("Value", value);
            }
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
            // ValidationMin "0" repeats the setter's bound as text. RelatedSettings lists two
            // setting names separated by a semicolon. Keys are matched without regard to case.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { @"ObrotroCategory",@"ICA\SessionLimits" },
            { @"default",@"0" },
            { @"ValidationMin",@"0" },
            { @"ValidationMessage",@"Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage" },
            { @"ExternalName",@"ConcurrentLogOnLimit" },
            { @"sv",@"P=XA" },
            { @"RelatedSettings",@"AdminCheck;UserSessionLimit" },
            { @"Template.Parameter.phase",@"$t:Phase.User" },
            { @"Template.Parameter.path",@"ICAPolicies" },
            { @"Template.Parameter.name",@"ConcurrentLogonLimit" },
            { @"Template.EditUI",@"Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
            { @"Template.InternalName",@"ConcurrentLogonLimit" },
            };
        }
    }
}
