/*
 * Holds an enabled-or-disabled setting, typed with the State enum, inside a transactional property
 * bag. Setting State goes through the bag, which also owns the PropertyChanged handlers and raises
 * Preparing, and that event runs Validate. ReadMetadata returns a new case-insensitive dictionary
 * that links this setting to MultiStreamPolicy and marks it for the user phase.
 */
using System;
using System.Collections.Generic;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.ComponentModel;
using Obrotro.ICAPolicies.Properties;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class MultiStream : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public MultiStream()
        {
            _properties = new TransactionalPropertyBag(this);
            // The lambda ignores the sender and arguments and simply calls Validate, which is
            // empty, so preparation imposes no rule here.
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public State State { get { return _properties.Get<State>("State"); } set { _properties.Set<State>("State", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // With OrdinalIgnoreCase, "externalname" and "ExternalName" are the same key, so
            // repeating a key in any casing would make Add throw.
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\MSI");
            metaInfo.Add("default", "false");
            metaInfo.Add("ExternalName", "MultiStream");
            metaInfo.Add("UI_EnabledDisabled", string.Empty);
            metaInfo.Add("sv", "P=XA,6.5;P=XD,5.2,*,B;");
            // This points to MultiStreamPolicy, which in turn lists this setting, so the two
            // reference each other.
            metaInfo.Add("RelatedSettings", "MultiStreamPolicy");
            // The phase here is user, while MultiStreamPolicy uses machine.
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.User");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "MultiStream");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metaInfo.Add("Template.InternalName", "MultiStream");
            return metaInfo;
        }
    }
}
