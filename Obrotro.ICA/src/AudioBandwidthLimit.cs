/*
 * Holds an ICA\Bandwidth setting made of a non-negative integer Value and a StateDefault State,
 * both kept in a transactional property bag rather than in fields. The setter checks the range as
 * values arrive, the bag's Preparing event calls Validate, and ReadMetadata restates the default,
 * minimum and message as strings.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class AudioBandwidthLimit : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public AudioBandwidthLimit()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag raises Preparing; its body is empty, so the setter
            // holds this class's only range check.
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
                // The throw comes before Set, so a rejected value never reaches the bag: -1 is
                // refused and the old value stays, while 0 is stored.
                if (value < 0) throw new InvalidOperationException(Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage);
                _properties.Set(value);
            }
        }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Subscriptions are held by the bag, not by a delegate field on this class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a new dictionary with case-insensitive keys on each call, so "Default" finds
            // the "default" entry; its "0" minimum and its message name match the setter's check.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Bandwidth" },
                { "default", "0" },
                { "ValidationMin", "0" },
                { "ValidationMessage", "Obrotro.ICA.Properties.Resources.NegativeValues_ValidationMessage" },
                { "ExternalName", "AudioBandwidthLimit" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "RelatedSettings", "LimitAudioBwPercent;AllowAudioRedirection" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "LimitAudioBw" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "LimitAudioBw" }
            };
        }
    }
}
