/*
 * Holds one allow-or-prohibit setting whose State is kept in a transactional property bag. The bag
 * raises Preparing, which calls Validate, and it carries the PropertyChanged subscriptions. A
 * static metadata dictionary, created fresh on every call, gives the category, the default, the
 * phase and the editor that callers use to present the setting.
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
    public sealed class EnhancedDesktopExperience : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public EnhancedDesktopExperience()
        {
            _properties = new TransactionalPropertyBag(this);
            // Subscribing here ties Validate to the bag's Preparing event for the object's whole
            // lifetime; Validate has no checks, so nothing is rejected at that point.
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public StateAllowed State { get { return _properties.Get<StateAllowed>("State"); } set { _properties.Set<StateAllowed>("State", value); } }

        /// <summary>
        /// Handlers are forwarded to the bag together with this instance rather than stored in a
        /// delegate field, so the bag decides when they fire.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // The comparer makes key lookups ignore case, and a second Add of the same key in
            // another casing throws ArgumentException.
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\EnhancedDesktopExperience");
            // Unlike the WebSockets allow setting, this default is "true", kept as a string.
            metaInfo.Add("default", "true");
            metaInfo.Add("sv", "P=XD,7.0,*,M;");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.Machine");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "EnhancedDesktopExperience");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            metaInfo.Add("Template.InternalName", "EnhancedDesktopExperience");
            return metaInfo;
        }
    }
}
