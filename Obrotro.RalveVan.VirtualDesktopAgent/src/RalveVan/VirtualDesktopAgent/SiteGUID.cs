/*
 * Holds a machine-phase setting whose value is a site identifier in GUID form, stored in a
 * TransactionalPropertyBag whose Preparing event calls Validate. When State is Enabled the value
 * must parse as a Guid; otherwise an InvalidOperationException with the SiteGUID_Validation
 * message is thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class SiteGUID : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public SiteGUID()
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

        /// <summary>
        /// This method is public so callers can check the current values directly, and it runs the
        /// same code as the Preparing hook.
        /// </summary>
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
                { "Template.Parameter.name", "FarmGUID" },
                { "Template.Parameter.settingName", "SiteGUID" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                { "Template.InternalName", "SiteGUID" },
            };
        }

        private void OnValidate()
        {
            if (State != StateDefault.Enabled) return;

            // The Guid constructor accepts several layouts, such as 32 hex digits with or without
            // hyphens, braces or parentheses. A null or malformed value throws, and the catch
            // turns any of those exceptions into the validation message.
            try { new Guid(Value); }
            catch { throw new InvalidOperationException(RalveVan.VirtualDesktopAgent.Properties.Resources.SiteGUID_Validation); }
        }
    }
}
