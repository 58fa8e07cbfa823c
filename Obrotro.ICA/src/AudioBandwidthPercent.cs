/*
 * Holds an ICA\Bandwidth percentage setting: an integer Value limited to 0–100 and a StateDefault
 * State, both stored in a transactional property bag. The setter enforces the range as values
 * arrive, the bag's Preparing event calls Validate, and ReadMetadata repeats the bounds and
 * message as strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class AudioBandwidthPercent : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public AudioBandwidthPercent()
        {
            _properties = new TransactionalPropertyBag(this);
            // Ties Validate to the bag's Preparing event; because its body is empty, the setter's
            // range test is the class's only check.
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
                // Both bounds are inclusive. -1 and 101 throw with the Percentage message and
                // leave the stored value as it was, while 0 and 100 are stored.
                if (value < 0 || value > 100) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are added to and removed from the bag, passing this instance.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare without regard to case; ValidationMin "0" and ValidationMax "100"
            // mirror the setter's bounds.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMax", "100" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage" },
                { "ExternalName", "AudioBandwidthPercent" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "RelatedSettings", "LimitAudioBw;LimitOverallBw;AllowAudioRedirection" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitAudioBwPercent" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitAudioBwPercent" }
            };
        }
    }
}
