/*
 * Holds an ICA\Bandwidth setting: a non-negative integer Value and a StateDefault State, both kept
 * in a transactional property bag instead of fields. The setter checks the lower bound, the bag's
 * Preparing event calls Validate, and ReadMetadata describes the setting with fixed strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class TwainBandwidthLimit : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public TwainBandwidthLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate is attached to the bag's Preparing event; its empty body leaves the setter
            // as the only check in this class.
            _properties.Preparing += (s, e) => Validate();
        }
 
        public StateDefault State { get { return _properties.Get<StateDefault>(); } set { _properties.Set(value); } }
 
        [SettingParameter]
        public int Value
        {
            get
            {
                return _properties.Get<Int32>();
            }
            set
            {
                // -1 throws before Set and leaves the stored value unchanged; 0 and any positive
                // value are stored.
                if (value < 0) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Subscriptions go through the bag, which keeps the handlers.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a new case-insensitive dictionary per call; its "0" default and minimum, and
            // its message name, agree with the setter.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "TwainBandwidthLimit" },
                { "sv", "P=XA;P=XD,5.2,*,B;" },
                { "RelatedSettings", "LimitTwainBwPercent;TWAINRedirectionEnable" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitTwainBw" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitTwainBw" }
            };
        }
    }
}
