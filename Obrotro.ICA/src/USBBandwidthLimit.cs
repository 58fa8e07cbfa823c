/*
 * Holds an ICA\Bandwidth setting made of a non-negative integer Value and a StateDefault State,
 * both stored in a transactional property bag. The setter enforces the lower bound, Validate is
 * tied to the bag's Preparing event, and ReadMetadata returns fixed strings describing the
 * setting.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class USBBandwidthLimit : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public USBBandwidthLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs on Preparing, but its body is empty, so the setter holds this class's
            // only check.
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
                // The throw precedes Set: -3 is refused and the bag keeps its old value, while 0
                // is stored.
                if (value < 0) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // The bag keeps the subscriptions.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a fresh dictionary with case-insensitive keys on each call; the "0" minimum
            // and default, and the message name, agree with the setter's check.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "USBBandwidthLimit" },
                { "sv", "P=XA,6.5;P=XD,5.2,*,B;" },
                { "RelatedSettings", "AllowUSBSupport;LimitUSBBwPercent;LimitOverallBw" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitUSBBw" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitUSBBw" }
            };
        }
    }
}
