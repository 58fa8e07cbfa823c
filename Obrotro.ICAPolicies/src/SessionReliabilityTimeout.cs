/*
 * Holds the session reliability timeout as a non-negative integer Value plus a StateDefault state,
 * both stored in a TransactionalPropertyBag. The Value setter throws on negatives before storing.
 * ReadMetadata repeats that floor as ValidationMin and gives a default of 180. It names
 * AcceptSessionReliabilityConnections as related, which is the template name the
 * SessionReliabilityConnections class uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

using Obrotro.ICAPolicies.Properties;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class SessionReliabilityTimeout : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public SessionReliabilityTimeout()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set("State", value); }
        }

        [SettingParameter]
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // 0 is stored and -1 throws, and with no upper check 180 or any larger int passes.
                // A rejected value never reaches Set, so the previous value stays.
                if (value < 0)
                {
                    throw new InvalidOperationException(Resources.NegativeValues_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        /// <summary>
        /// Called through the constructor's Preparing handler; the range rule for Value lives in
        /// its setter, not here.
        /// </summary>
        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\SessionReliability"},
                       {"default", "180"},
                       {"ValidationMin", "0"},
                       {"ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage"},
                       {"sv", "P=XA;P=XD,*,*,B;"},
                       {"RelatedSettings", "AcceptSessionReliabilityConnections"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "SessionReliabilityTimeout"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "SessionReliabilityTimeout"}
                   };
        }
    }
}
