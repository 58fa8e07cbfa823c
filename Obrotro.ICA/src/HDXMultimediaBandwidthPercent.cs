/*
 * Holds an ICA\Bandwidth percentage setting: an integer Value from 0 to 100 and a StateDefault
 * State, stored through a transactional property bag. Range checking happens in the setter,
 * Validate is tied to the bag's Preparing event, and ReadMetadata returns the bounds, message and
 * related names as strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class HDXMultimediaBandwidthPercent : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public HDXMultimediaBandwidthPercent()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on each Preparing event but has an empty body, so the setter's check
            // is the only one in this class.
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
                // For example, 50 is stored, while 101 or -1 throws with the Percentage message
                // and the bag keeps its previous value.
                if (value < 0 || value > 100) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Handlers live in the bag.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a fresh dictionary with case-insensitive keys on each call; ValidationMin,
            // ValidationMax and ValidationMessage mirror the setter.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMax", "100" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage" },
                { "ExternalName", "HDXMultimediaBandwidthPercent" },
                { "sv", "P=XA,6.5;P=XD,5.2,*,B;" },
                { "RelatedSettings", "LimitRAVEBw;LimitOverallBw" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitRAVEBwPercent" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitRAVEBwPercent" }
            };
        }
    }
}
