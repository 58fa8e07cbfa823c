/*
 * Models one setting whose only parameter, State, is stored in a transactional property bag under
 * a string key instead of in a field. The constructor wires the bag's Preparing event to Validate.
 * The State property reads and writes through the bag, and PropertyChanged subscriptions are
 * handed to the bag. A static method describes the setting as string pairs.
 */
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject()]
    public sealed class AutoClientReconnect : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public AutoClientReconnect()
        {
            _properties = new TransactionalPropertyBag(this);
            // Each time the bag raises Preparing, Validate runs on this instance; the sender and
            // arguments are not used.
            _properties.Preparing += (s, e) =>
            {
                this.Validate();
            };
        }

        [SettingParameter()]
        public StateAllowed State
        {
            get { return _properties.Get<StateAllowed>("State"); }
            set { _properties.Set<StateAllowed>("State", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // The bag gets this instance along with the handler, so this class needs no delegate
            // field of its own.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            return;
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // A new dictionary is built on every call, so a caller that edits its copy changes no
            // one else's. Keys match without regard to case, so "Default" finds the "default"
            // entry.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { @"ObrotroCategory",@"ICA\AutoClientReconnect" },
            { @"default",@"true" },
            { @"ExternalName",@"AutoClientReconnect" },
            { @"sv",@"P=XA;P=XD,*,*,B;" },
            { @"RelatedSettings",@"ACRRequireAuth" },
            { @"Template.Parameter.phase",@"$t:Phase.Machine" },
            { @"Template.Parameter.path",@"ICAPolicies" },
            { @"Template.Parameter.name",@"AllowAutoClientReconnect" },
            { @"Template.EditUI",@"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit" },
            { @"Template.InternalName",@"AllowAutoClientReconnect" },
            };
        }
    }
}
