/*
 * Holds a machine-phase setting that lists controller addresses separated by spaces, kept in a
 * TransactionalPropertyBag whose Preparing event calls Validate. When State is Enabled, the value
 * must contain at least one non-blank entry; otherwise an InvalidOperationException carries the
 * resource message. The entries themselves are not checked here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.RalveVan.VirtualDesktopAgent.Properties;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class Controllers : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public Controllers()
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
                { "Template.Parameter.name", "ListOfDDCs" },
                { "Template.Parameter.settingName", "Controllers" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                { "Template.InternalName", "Controllers" },
            };
        }

        private void OnValidate()
        {
            if (this.State != StateDefault.Enabled) return;

            // With empty entries removed, "" and "   " both give no entries and fall through to
            // the throw. "ddc1 ddc2" passes as soon as Any finds its first entry.
            if (Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Any()) return;

            throw new InvalidOperationException(Resources.Controllers_Validation);
        }
    }
}
