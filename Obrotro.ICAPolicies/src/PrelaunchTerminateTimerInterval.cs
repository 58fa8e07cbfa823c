/*
 * Holds a non-negative whole-number setting plus a State of type StateDefault, both kept in a
 * transactional property bag. Negative assignments to Value throw in the setter, so the bag never
 * holds a value below zero set through this property. Preparing on the bag calls Validate, the bag
 * manages PropertyChanged, and ReadMetadata returns a new dictionary describing a numeric editor
 * with a minimum of 0 and a default of 60.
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
    public sealed class PrelaunchTerminateTimerInterval : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public PrelaunchTerminateTimerInterval()
        {
            _properties = new TransactionalPropertyBag(this);
            // The handler runs Validate on each Preparing event; Validate has an empty body, so
            // preparation adds no check.
            _properties.Preparing += (s, e) => Validate();
        }

        public StateDefault State { get { return _properties.Get<StateDefault>("State"); } set { _properties.Set<StateDefault>("State", value); } }

        [SettingParameter]
        public int Value { get { return _properties.Get<int>("Value"); } set { if (value < 0) throw new System.InvalidOperationException(Resources.NegativeValues_ValidationMessage); _properties.Set<int>("Value", value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { _properties.AddPropertyChangedHandler(this, value); } remove { _properties.RemovePropertyChangedHandler(this, value); } }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Case-insensitive keys mean "validationmin" finds "ValidationMin", and duplicate keys
            // in any casing make Add throw.
            var metaInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metaInfo.Add("ObrotroCategory", "ICA\\SessionLimits");
            metaInfo.Add("default", "60");
            // Matches the setter's lower bound of 0, and no ValidationMax is given here, just as
            // the setter has no upper limit.
            metaInfo.Add("ValidationMin", "0");
            metaInfo.Add("ValidationMessage", "Obrotro.ICAPolicies.Properties.Resources.NegativeValues_ValidationMessage");
            metaInfo.Add("ExternalName", "PrelaunchTerminateTimerInterval");
            // This is the only "sv" value in these files without a trailing semicolon.
            metaInfo.Add("sv", "P=XA,6.5");
            metaInfo.Add("Template.Parameter.phase", "$t:Phase.User");
            metaInfo.Add("Template.Parameter.path", "ICAPolicies");
            metaInfo.Add("Template.Parameter.name", "PrelaunchTerminateTimerInterval");
            metaInfo.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            metaInfo.Add("Template.InternalName", "PrelaunchTerminateTimerInterval");
            return metaInfo;
        }
    }
}
