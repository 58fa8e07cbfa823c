/*
 * Holds the keep-alive timeout setting as an integer Value in the range 1 to 3600 plus a
 * StateDefault state, both kept in a TransactionalPropertyBag. The Value setter enforces the range
 * itself and throws before touching the bag. ReadMetadata publishes the same bounds and a default
 * of 60 as strings for whatever reads the metadata. The constructor attaches Validate to the bag's
 * Preparing event.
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
    public sealed class IcaKeepAliveTimeout : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public IcaKeepAliveTimeout()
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
                // Both ends are inclusive: 1 and 3600 are stored, while 0 or 3601 throw. Because
                // the throw comes before Set, a rejected value leaves the previous one in place.
                if (value < 1 || value > 3600)
                {
                    throw new InvalidOperationException(Resources.KeepAliveTimeout_ValidationMessage);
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
            // The ValidationMin, ValidationMax and default entries below repeat the setter's
            // bounds as text. Change them together with the check in the setter so the metadata
            // and the setter agree.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", "ICA\\KeepAlive"},
                       {"default", "60"},
                       {"ValidationMin", "1"},
                       {"ValidationMax", "3600"},
                       {"ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.KeepAliveTimeout_ValidationMessage"},
                       {"ExternalName", "IcaKeepAliveTimeout"},
                       {"sv", "P=XA;P=XD,*,*,B;"},
                       {"RelatedSettings", "SendICAKeepAlives"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "ICAKeepAliveTimeout"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "ICAKeepAliveTimeout"}
                   };
        }
    }
}
