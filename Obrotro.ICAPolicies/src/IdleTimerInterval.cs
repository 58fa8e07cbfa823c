/*
 * Holds the idle-session timer setting as a non-negative integer Value plus a StateDefault state,
 * both stored in a TransactionalPropertyBag. The Value setter rejects negatives before anything is
 * stored. ReadMetadata publishes a matching ValidationMin of 0 and a default of 0. The constructor
 * ties Validate to the bag's Preparing event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

using Obrotro.ICAPolicies.Properties;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class IdleTimerInterval : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public IdleTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // Zero is allowed and is also the metadata default, while -1 throws. There is no
                // upper check, so any value up to int.MaxValue is stored, and the metadata has no
                // ValidationMax entry either.
                if (value < 0)
                {
                    throw new InvalidOperationException(Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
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
            // The ValidationMessage entry names, as a string, the same resource the setter throws
            // with, so the check and the metadata report one message.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\ServerLimits"},
                       {"default", "0"},
                       {"ValidationMin", "0"},
                       {"ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage"},
                       {"ExternalName", "IdleTimerInterval"},
                       {"sv", "P=XA;P=XD,7.0,*,M;"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "MaxIdleSessionTimeout"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "MaxIdleSessionLimit"}

                   };
        }
    }
}
