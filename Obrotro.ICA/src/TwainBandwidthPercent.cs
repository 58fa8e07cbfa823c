/*
 * Holds an ICA\Bandwidth percentage setting: an integer Value within 0–100 and a StateDefault
 * State, both stored in a transactional property bag. The setter rejects values outside the range,
 * the bag's Preparing event calls Validate, and ReadMetadata returns the same bounds and message
 * as strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class TwainBandwidthPercent : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public TwainBandwidthPercent()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag raises Preparing; its body is empty, so the setter's
            // range test is the only check here.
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
                // The bounds are inclusive. 0 and 100 are stored, while -1 or 101 throws with the
                // Percentage message before Set, so the earlier value remains.
                if (value < 0 || value > 100) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are held by the bag, not by this class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare case-insensitively. ValidationMin "0" and ValidationMax "100" match the
            // setter's bounds.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMax", "100" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage" },
                { "ExternalName", "TwainBandwidthPercent" },
                { "sv", "P=XA;P=XD,5.2,*,B;" },
                { "RelatedSettings", "TWAINRedirectionEnable;LimitTwainBw;LimitOverallBw" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitTwainBwPercent" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitTwainBwPercent" }
            };
        }
    }
}
