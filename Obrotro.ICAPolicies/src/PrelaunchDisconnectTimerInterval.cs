/*
 * Holds a non-negative whole-number setting in a transactional property bag, alongside a State of
 * type StateDefault. Only Value is marked as a setting parameter. The Value setter rejects
 * negatives before anything reaches the bag, and ReadMetadata publishes the same lower bound for
 * editors. The bag raises Preparing, which calls Validate, and it keeps the PropertyChanged
 * handlers.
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
    public sealed class PrelaunchDisconnectTimerInterval : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public PrelaunchDisconnectTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        /// <summary>
        /// State carries no SettingParameter attribute, unlike Value below, and is stored under its
        /// own "State" key.
        /// </summary>
        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set<StateDefault>("State", value); } }

        [SettingParameter]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0) throw new System.InvalidOperationException(Resources.NegativeValues_ValidationMessage); _properties.Set<int>("Value", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        /// <summary>
        /// Empty, so the range rule lives only in the Value setter, which runs on assignment rather
        /// than on Preparing.
        /// </summary>
        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\SessionLimits");
            // The default is the string "60", not an int; readers must parse it to compare it with
            // Value.
            metaInfo.Add("default", "60");
            metaInfo.Add("ValidationMin", "0");
            // This is the type-qualified name of the same resource the setter throws with, so
            // editor and setter report the same message.
            metaInfo.Add("ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage");
            metaInfo.Add("ExternalName", "PrelaunchDisconnectTimerInterval");
            metaInfo.Add("sv", "P=XA,6.5");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.User");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "PrelaunchDisconnectTimerInterval");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metaInfo.Add("Template.InternalName", "PrelaunchDisconnectTimerInterval");
            return metaInfo;
        }
    }
}
