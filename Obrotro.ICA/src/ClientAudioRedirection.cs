/*
 * Holds an ICA\Audio setting whose only value is a StateAllowed State, stored in a transactional
 * property bag, with Validate hooked to the bag's Preparing event. ReadMetadata supplies fixed
 * strings that describe it, including a "true" default and an allow/prohibit editor.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
namespace Obrotro.ICA.VCPolicies
{
    [SettingDataObject]
    public sealed class ClientAudioRedirection : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;
 
        public ClientAudioRedirection()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate has an empty body, so when the bag raises Preparing no checks from this
            // class run.
            _properties.Preparing += (s, e) => Validate();
        }
 
        /// <summary>
        /// Here State itself carries SettingParameter, and its setter does no range check in this
        /// class.
        /// </summary>
        [SettingParameter]
        public StateAllowed State { get { return _properties.Get<StateAllowed>(); } set { _properties.Set(value); } }
 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
 
        public void Validate()
        {
        }
 
        public static Dictionary<string, string> ReadMetadata()
        {
            // Builds a fresh dictionary with case-insensitive keys on each call; RelatedSettings
            // holds other internal names separated by semicolons.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                { "ObrotroCategory", "ICA\\Audio" },
                { "default", "true" },
                { "ExternalName", "ClientAudioRedirection" },
                { "sv", "P=XA;P=XD,*,*,B;" },
                { "RelatedSettings", "LimitAudioBw;LimitAudioBwPercent;AllowMicrophoneRedir" },
                { "Template.Parameter.phase", "$t:Phase.User" },
                { "Template.Parameter.path", "VCPolicies" },
                { "Template.Parameter.name", "AllowAudioRedirection" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
                { "Template.InternalName", "AllowAudioRedirection" }
            };
        }
    }
}
