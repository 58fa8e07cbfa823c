/*
 * Holds a user-phase, non-negative integer limit for printer bandwidth, kept with its State in a
 * TransactionalPropertyBag. The Value setter throws on negatives, so only zero or more is stored.
 * The bag's Preparing event calls Validate, which performs no checks. ReadMetadata supplies the
 * numeric editor, a default of 0, a minimum that matches the setter, and the related printer
 * percentage setting.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class PrinterBandwidthLimit : INotifyPropertyChanged
    {
        public PrinterBandwidthLimit()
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
                // Only values below zero are refused. For example, 0 and 1000 are stored, while -3
                // throws and leaves the old value untouched.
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
        /// Has no body, so the Preparing hook always passes.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Keys ignore case, and a new dictionary is returned on each call.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage"}, 
				{"ExternalName", @"PrinterBandwidthLimit"}, 
				{"sv", @"P=XA;P=XD,*,*,B;"}, 
				{"RelatedSettings", @"LimitPrinterBwPercent"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitPrinterBw"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitPrinterBw"}
			};
        }
        /// <summary>
        /// Stores State and Value under the string keys used by Get and Set.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
