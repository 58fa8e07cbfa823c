/*
 * Holds an enabled-or-disabled setting, typed with the State enum, in a transactional property bag
 * that raises Preparing to call Validate and that holds the PropertyChanged subscriptions.
 * ReadMetadata builds a new case-insensitive dictionary on each call, giving the category, a
 * default of "false", the machine phase and a link back to MultiStream. Setting State is the only
 * way to change the object's data.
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
    public sealed class MultiStreamPolicy : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public MultiStreamPolicy()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs whenever the bag prepares; its body is empty, so no cross-field rule
            // is enforced at that time.
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public State State { get { return _properties.Get<State>("State"); } set { _properties.Set<State>("State", value); } }

        /// <summary>
        /// Subscriptions are passed to the bag with this instance as owner; removing a handler goes
        /// through the bag in the same way.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Because the comparer ignores case, a caller asking for "Default" gets "false".
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\MSI");
            metaInfo.Add("default", "false");
            metaInfo.Add("ExternalName", "MultiStreamPolicy");
            metaInfo.Add("UI_EnabledDisabled", string.Empty);
            metaInfo.Add("sv", "P=XA,6.5;P=XD,5.2,*,B;");
            // Names MultiStream, whose metadata names this setting back; the two share the
            // "ICA\MSI" category.
            metaInfo.Add("RelatedSettings", "MultiStream");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "MultiStreamPolicy");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metaInfo.Add("Template.InternalName", "MultiStreamPolicy");
            return metaInfo;
        }
    }
}
