/*
 * Holds a user-phase, non-negative integer limit for file redirection bandwidth, kept with its
 * State in a TransactionalPropertyBag. The Value setter stops negatives before they reach the bag.
 * The bag's Preparing event calls Validate, which checks nothing further. ReadMetadata describes
 * the numeric editor, a default of 0, a matching minimum, and the related percentage and drive
 * settings.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class FileRedirectionBandwidthLimit : INotifyPropertyChanged
    {
        public FileRedirectionBandwidthLimit()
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
                // The check only rejects values below zero, so 0 and any positive int, up to
                // int.MaxValue, are stored.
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
        /// Has no body, so preparing a transaction never fails because of this setting.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // Keys are compared ignoring case, so "Default" and "default" find the same entry.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage"}, 
				{"ExternalName", @"FileRedirectionBandwidthLimit"}, 
				{"sv", @"P=XA;P=XD,*,*,B;"}, 
				{"RelatedSettings", @"LimitCdmBwPercent;AllowDriveRedir"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitCdmBw"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitCdmBw"}
			};
        }
        /// <summary>
        /// Stores State and Value under string keys, which the getter and setter must spell alike.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
