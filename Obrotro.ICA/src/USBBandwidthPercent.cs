/*
 * Holds an ICA\Bandwidth percentage setting: an integer Value from 0 to 100 and a StateDefault
 * State, both stored through a transactional property bag. The setter enforces the range, the
 * bag's Preparing event calls Validate, and ReadMetadata repeats the bounds, message and related
 * names as strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class USBBandwidthPercent : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public USBBandwidthPercent()
        {
            _properties = new TransactionalPropertyBag(this);
            // Ties Validate to Preparing; with an empty body it adds nothing to the setter's range
            // test.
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
                // The range is inclusive. 100 is stored, and 101 or -1 throws with the Percentage
                // message before Set, so the previous value is kept.
                if (value < 0 || value > 100) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are forwarded to the bag with this instance.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a new case-insensitive dictionary per call; ValidationMin "0" and
            // ValidationMax "100" mirror the setter's bounds.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMax", "100" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage" },
                { "ExternalName", "USBBandwidthPercent" },
                { "sv", "P=XA,6.5;P=XD,5.2,*,B;" },
                { "RelatedSettings", "AllowUSBSupport;LimitUSBBw;LimitOverallBw" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitUSBBwPercent" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitUSBBwPercent" }
            };
        }
    }
}
