/*
 * Holds a machine-phase setting whose value is a list of security identifiers separated by spaces,
 * stored in a TransactionalPropertyBag. Validate runs on the bag's Preparing event. While State is
 * Enabled, it tries to build a SecurityIdentifier from each entry, and any failure is turned into
 * InvalidOperationException carrying the resource message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Principal;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.RalveVan.VirtualDesktopAgent.Properties;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class ControllerSIDs : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ControllerSIDs()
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
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set { _properties.Set("Value", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
            OnValidate();
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "VirtualDesktopAgent" },
                { "default", string.Empty },
                { "sv", "P=XD,*,*,B;S=AD;" },
                { "Template.Parameter.phase", "$cpt:Phase.Machine" },
                { "Template.Parameter.path", "VirtualDesktopAgent" },
                { "Template.Parameter.name", "ListOfSIDs" },
                { "Template.Parameter.settingName", "ControllerSIDs" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                { "Template.InternalName", "ControllerSIDs" },
            };
        }

        private void OnValidate()
        {
            if (State != StateDefault.Enabled) return;

            // The catch turns any exception from splitting or parsing, including the one raised
            // when Value is null, into the single validation message.
            try
            {
                // RemoveEmptyEntries lets runs of spaces separate entries, so "S-1-5-32-544
                // S-1-5-18" yields two SIDs. An empty or all-space value yields none, and All over
                // an empty sequence is true, so such a value passes.
                var sids = Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Each constructor call throws on text that is not a SID string. The lambda
                // returns true only so that All walks every entry, so All itself never returns
                // false here.
                if (sids.All(sid => { new SecurityIdentifier(sid); return true; })) return;
            }
            catch { throw new InvalidOperationException(Resources.Controller_SIDs_Validation); }
        }
    }
}
