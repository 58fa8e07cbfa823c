/*
 * Holds an ICA\Bandwidth setting with a non-negative integer Value and a StateDefault State, both
 * kept in a transactional property bag. The setter enforces the lower bound, the bag's Preparing
 * event calls Validate, and ReadMetadata returns fixed descriptive strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class HDXMultimediaBandwidthLimit : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public HDXMultimediaBandwidthLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // Hooks Validate to Preparing; because Validate is empty, the setter's test is the
            // class's only check.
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
                // Negative input throws before Set, so the old value is kept. Zero, the metadata
                // default, is accepted.
                if (value < 0) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are stored in the bag, not on this class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys ignore case. The minimum, default and message entries match the setter, so a
            // change on one side needs the same change on the other to keep them in agreement.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "HDXMultimediaBandwidthLimit" },
                { "sv", "P=XA,6.5;P=XD,5.2,*,B;" },
                { "RelatedSettings", "LimitRAVEBwPercent;LimitOverallBw" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitRAVEBw" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitRAVEBw" }
            };
        }
    }
}
