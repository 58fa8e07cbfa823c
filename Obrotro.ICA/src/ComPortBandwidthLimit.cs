/*
 * Holds a user-phase, non-negative integer bandwidth setting, kept with its State in a
 * TransactionalPropertyBag. The Value setter rejects negatives before anything reaches the bag.
 * The bag's Preparing event calls Validate, which adds no further checks. ReadMetadata returns the
 * case-insensitive description used by the numeric editor and template, with default 0 and a
 * minimum that matches the setter.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class ComPortBandwidthLimit : INotifyPropertyChanged
    {
        public ComPortBandwidthLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }
        
        [SettingParameter()]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            // Zero is accepted and is also the metadata default. A value such as -1 throws, and
            // the stored value is left unchanged.
            set
            {
                if (value < 0)
                {
                    throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are kept by the bag, not in a field of this class, and it is passed this as
            // the owner.
            add { _properties.AddPropertyChangedHandler(this, value);}
            remove { _properties.RemovePropertyChangedHandler(this, value);}
        }
        
        /// <summary>
        /// Empty, so the Preparing hook always passes; the only range rule is in the Value setter.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage"}, 
				{"ExternalName", @"ComPortBandwidthLimit"}, 
				{"sv", @"P=XA;P=XD,5.0,5.6;P=XD,7.9,*"}, 
				{"RelatedSettings", @"LimitComBWPercent;AllowComPortRedirection"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitComBW"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitComBw"}
			};
        }
        /// <summary>
        /// Stores State and Value under the keys "State" and "Value", which Get and Set must spell
        /// alike.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
