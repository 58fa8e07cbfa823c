/*
 * Holds an ICA\Bandwidth percentage: an integer Value confined to 0–100 plus a StateDefault State,
 * both kept in a transactional property bag. The setter rejects out-of-range values at once,
 * Validate is attached to the bag's Preparing event, and ReadMetadata returns matching bounds
 * along with other descriptive strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class ClipboardBandwidthPercent : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public ClipboardBandwidthPercent()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate's body is empty, so Preparing adds no check beyond the setter's range test.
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
                // The range is inclusive. 100 is stored, but 101 throws with the Percentage
                // message before Set, so the previous value stays.
                if (value < 0 || value > 100) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Subscriptions are forwarded to the bag along with this instance.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys are case-insensitive. ValidationMin "0" and ValidationMax "100" restate the
            // setter's bounds, and the "0" default lies inside them.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMax", "100" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage" },
                { "ExternalName", "ClipboardBandwidthPercent" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "RelatedSettings", "LimitClipbdBW;LimitOverallBw" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitClipbdBWPercent" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitClipbdBWPercent" }
            };
        }
    }
}
