/*
 * Holds the maximum colour depth setting as a ColorDepth value plus a StateDefault state, both
 * kept in a TransactionalPropertyBag instead of fields. Reads, writes and PropertyChanged
 * subscriptions all go through the bag, and the constructor links Validate to its Preparing event.
 * ReadMetadata returns the setting's descriptive strings, including its enumeration type, its
 * default member and a semicolon-separated list of related setting names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class MaximumColorDepth : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public MaximumColorDepth()
        {
            _properties = new TransactionalPropertyBag(this);
            // The lambda ignores the sender and the event arguments, and Validate runs on each
            // Preparing event the bag raises for this instance.
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public ColorDepth Value
        {
            get { return _properties.Get<ColorDepth>("Value"); }
            set { _properties.Set("Value", value); }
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
            // OrdinalIgnoreCase makes lookups such as "Default" or "DEFAULT" find the "default"
            // entry. It also means two keys differing only in case would make this initializer
            // throw on the duplicate.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\Graphics"},
                       {"enumerationType", "ColorDepthEnum"},
                       {"default", "BitsPerPixel_32"},
                       {"EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit"},
                       {"ExternalName", "MaximumColorDepth"},
                       {"sv", "P=XA;P=XD,*,*,B;"},
                       {"RelatedSettings", "DisplayDegradePolicy;DisplayDegradeNotifyUser;MaxDisplayMemory"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "MaxColorDepth"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "MaxColorDepth"}
                   };
        }
    }
}
