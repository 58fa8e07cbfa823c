/*
 * Holds a user-phase, non-negative integer limit for LPT port bandwidth, kept with its State in a
 * TransactionalPropertyBag. The Value setter throws on negatives, so the bag only receives zero or
 * more. The Preparing event of the bag calls Validate, which adds no checks. ReadMetadata supplies
 * the numeric editor, default 0, a matching minimum, and the related percentage and
 * port-redirection settings.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class LptBandwidthLimit : INotifyPropertyChanged
    {
        public LptBandwidthLimit()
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
            set
            {
                // Only negatives are refused. For example, 0 and 64000 are stored, while -5 throws
                // and leaves the old value in place.
                if (value < 0)
                {
                    throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value);}
            remove { _properties.RemovePropertyChangedHandler(this, value);}
        }
        
        /// <summary>
        /// Has no body, so the Preparing hook always succeeds for this setting.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // The dictionary is built fresh on each call, with keys that ignore case.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage"}, 
				{"ExternalName", @"LptBandwidthLimit"}, 
				{"sv", @"P=XA;P=XD,5.0,5.6;P=XD,7.9,*"}, 
				{"RelatedSettings", @"LimitLptBwPercent;AllowLptPortRedirection"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitLptBw"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitLptBw"}
			};
        }
        /// <summary>
        /// Stores State and Value under string keys, which the getter and setter must spell alike.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
