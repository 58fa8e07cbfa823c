/*
 * Holds an allow/prohibit setting for session reliability connections, whose only data is a
 * StateAllowed State stored in a TransactionalPropertyBag. State itself carries
 * [SettingParameter], and the class has no Value property. Change notifications go through the
 * bag, and Validate is hooked to the bag's Preparing event. ReadMetadata supplies a default of
 * true and names SessionReliabilityTimeout as related.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class SessionReliabilityConnections : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public SessionReliabilityConnections()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public StateAllowed State
        {
            // The key "State" must be the same in Get and Set for this property to read back what
            // was written.
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set("State", value); }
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
            // The default is stored as the text "true", not as a StateAllowed member name.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\SessionReliability"},
                       {"default", "true"},
                       {"ExternalName", "SessionReliabilityConnections"},
                       {"sv", "P=XA;P=XD,*,*,B;"},
                       {"RelatedSettings", "SessionReliabilityTimeout"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "AcceptSessionReliabilityConnections"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                       {"Template.InternalName", "AcceptSessionReliabilityConnections"}
                   };
        }
    }
}
