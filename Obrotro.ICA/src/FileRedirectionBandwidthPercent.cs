/*
 * Holds a user-phase percentage setting for file redirection bandwidth, kept with its State in a
 * TransactionalPropertyBag. The Value setter limits the number to 0 through 100 before storing it.
 * The Preparing event of the bag calls Validate, which performs no checks. ReadMetadata gives the
 * numeric editor matching bounds, a default of 0, and links to the related file redirection and
 * overall limits.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class FileRedirectionBandwidthPercent : INotifyPropertyChanged
    {
        public FileRedirectionBandwidthPercent()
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
                // The range is inclusive at both ends, so 0 and 100 are kept. For example, 150
                // throws and the previous value remains in the bag.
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
        /// Empty, so the Preparing hook never rejects; range rules live only in the setter.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // ValidationMin and ValidationMax must stay equal to the setter's 0 and 100, or the
            // editor and the property will disagree.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMax", @"100"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.Percentage_ValidationMessage"}, 
				{"ExternalName", @"FileRedirectionBandwidthPercent"}, 
				{"sv", @"P=XA;P=XD,*,*,B;"}, 
				{"RelatedSettings", @"LimitCdmBw;LimitOverallBw"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitCdmBwPercent"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitCdmBwPercent"}
			};
        }
        /// <summary>
        /// Stores State and Value under the string keys used by Get and Set.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
