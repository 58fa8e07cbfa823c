/*
 * Holds an ICA\Bandwidth setting made of a non-negative integer Value and a StateDefault State,
 * both read and written through a transactional property bag. Values are range-checked in the
 * setter, Validate is attached to the bag's Preparing event, and ReadMetadata describes the
 * setting with fixed strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class ClipboardBandwidthLimit : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public ClipboardBandwidthLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs each time the bag raises Preparing; its body is empty, so the setter
            // carries the class's only check.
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
                // The check comes before Set, so a rejected value such as -5 never reaches the
                // bag, while 0 passes.
                if (value < 0) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // The bag owns the handler list; this class keeps none.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Returns a new dictionary on every call, so a caller's changes don't carry into later
            // calls. Keys ignore case.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "ClipboardBandwidthLimit" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "RelatedSettings", "LimitClipbdBWPercent;AllowClipboardRedir" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitClipbdBW" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitClipbdBW" }
            };
        }
    }
}
