/*
 * Holds a user-phase, non-negative integer limit for overall bandwidth, kept with its State in a
 * TransactionalPropertyBag. The Value setter rejects negatives before storing. The bag's Preparing
 * event calls Validate, which checks nothing more. ReadMetadata describes the numeric editor, a
 * default of 0 and a matching minimum. It also lists the per-channel percentage settings that
 * relate to this overall limit.
 */
using System;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.VCPolicies
{
	[SettingDataObject]
    public sealed class OverallBandwidthLimit : INotifyPropertyChanged
    {
        public OverallBandwidthLimit()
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
                // Zero and any positive int pass; a value such as -1 throws, and the bag keeps its
                // previous value.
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
        /// Empty, so the Preparing hook never raises for this setting.
        /// </summary>
        public void Validate()
        {
        }
    
        public static System.Collections.Generic.Dictionary<string, string> ReadMetadata()
        {
            // RelatedSettings is a semicolon-separated list that names nine percentage settings,
            // one per channel.
            return new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase){
				{"ObrotroCategory", @"ICA\Bandwidth"}, 
				{"default", @"0"}, 
				{"ValidationMin", @"0"}, 
				{"ValidationMessage", @"Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage"}, 
				{"ExternalName", @"OverallBandwidthLimit"}, 
				{"sv", @"P=XA;P=XD,*,*,B;"}, 
				{"RelatedSettings", @"LimitPrinterBwPercent;LimitAudioBwPercent;LimitTwainBwPercent;LimitCdmBwPercent;LimitClipbdBWPercent;LimitLptBwPercent;LimitComBWPercent;LimitUSBBwPercent;LimitRAVEBwPercent"}, 
				{"Template.Parameter.phase", @"$t:Phase.User"}, 
				{"Template.Parameter.path", @"VCPolicies"}, 
				{"Template.Parameter.name", @"LimitOverallBw"}, 
				{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleNumericEdit"}, 
				{"Template.InternalName", @"LimitOverallBw"}
			};
        }
        /// <summary>
        /// Stores State and Value under string keys, which Get and Set must spell the same way.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;
    }
}
