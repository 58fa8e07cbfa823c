/*
 * Holds a user-phase percentage setting for printer bandwidth, kept with its State in a
 * TransactionalPropertyBag. The Value setter keeps the number between 0 and 100 before storing it.
 * The bag's Preparing event calls Validate, which adds no checks. ReadMetadata gives the numeric
 * editor matching bounds, a default of 0, and the related printer and overall settings. It also
 * adds a settingName template parameter equal to the setting's name.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class PrinterBandwidthPercent : INotifyPropertyChanged
    {
        public PrinterBandwidthPercent()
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
                // Both bounds are inclusive, so 100 is stored. A value of 101 or -1 throws before
                // the bag is touched, and the prior value remains.
                if (value < 0 || value > 100)
                {
                    throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage);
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
        /// Empty, so the range rule exists only in the setter and the Preparing hook never rejects.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // ValidationMin and ValidationMax repeat the setter's 0 and 100, so the two places
            // must change together.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMax", @"100"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage"}, 
				{"ExternalName", @"PrinterBandwidthPercent"}, 
				{"sv", @"P=XA;P=XD,*,*,B;"}, 
				{"RelatedSettings", @"LimitPrinterBw;LimitOverallBw;AllowPrinterRedir"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitPrinterBwPercent"}, 
				{"Template.Parameter.settingName", @"LimitPrinterBwPercent"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitPrinterBwPercent"}
			};
        }
        /// <summary>
        /// Stores State and Value under string keys, which the getter and setter must spell alike.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
