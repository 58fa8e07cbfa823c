/*
 * Holds one policy setting, a session reliability port number with its State, inside a
 * transactional property bag that stores every value by string key. The Value setter range-checks
 * before storing, the bag's Preparing event runs Validate, and change subscriptions are passed
 * through to the bag. ReadMetadata describes the setting with static key-value entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

using Obrotro.ICAPolicies.Properties;

namespace Obrotro.ICAPolicies
{
    /// <summary>
    /// Setting data object for the session reliability port number.
    /// </summary>
    [SettingDataObject]
    public sealed class SessionReliabilityPort : INotifyPropertyChanged
    {
        /// <summary>
        /// Both properties read and write through this bag under the keys "State" and "Value", so a
        /// getter and its setter must use the same key string.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public SessionReliabilityPort()
        {
            // The bag receives this instance, which is also passed when PropertyChanged handlers
            // are added and removed.
            _properties = new TransactionalPropertyBag(this);
            // Subscribed once in the constructor, so Validate runs on every Preparing raise for
            // the object's lifetime.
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
                // Accepts 0 to 65535 inclusive, the full range of an unsigned 16-bit port. Both -1
                // and 65536 throw before Set, leaving the stored value as it was.
                if (value < 0 || value > 65535)
                {
                    // The same resource is named by the ValidationMessage metadata entry.
                    throw new InvalidOperationException(Resources.TCPPort_ValidationMessage);
                }
                _properties.Set("Value", value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // The class keeps no delegate field of its own; subscriptions live in the bag.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Each call builds a new dictionary with case-insensitive keys, so "Default" and "default"
        /// find the same entry.
        /// </summary>
        public static Dictionary<string, string> ReadMetadata()
        {
            // ValidationMin and ValidationMax repeat the setter's bounds, so change them together.
            // The default of 2598 lies inside 0 to 65535.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", @"ICA\SessionReliability"},
                       {"default", "2598"},
                       {"ValidationMin", "0"},
                       {"ValidationMax", "65535"},
                       {"ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.TCPPort_ValidationMessage"},
                       {"sv", "P=XA;P=XD,*,*,B;"},
                       {"RelatedSettings", "AcceptSessionReliabilityConnections"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "SessionReliabilityPort"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "SessionReliabilityPort"}
                   };
        }
    }
}
