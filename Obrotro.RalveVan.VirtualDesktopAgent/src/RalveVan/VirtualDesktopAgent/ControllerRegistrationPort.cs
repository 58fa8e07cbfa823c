/*
 * Holds a machine-phase port setting as an integer in a TransactionalPropertyBag and checks it in
 * two places. The setter throws InvalidOperationException at once for any value outside 0–65535.
 * Validate is hooked to the bag's Preparing event and repeats the same range check, but only while
 * State is Enabled. ReadMetadata publishes a default of "80" and the same bounds as ValidationMin
 * and ValidationMax, so those strings and both numeric checks must be kept in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.RalveVan.VirtualDesktopAgent.Properties;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class ControllerRegistrationPort : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ControllerRegistrationPort()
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
        public int Value
        {
            get { return _properties.Get<int>("Value"); }
            set
            {
                // The exception is thrown before Set is called, so a rejected value is never
                // stored: setting 70000 throws, and Value still returns the port it held before.
                if (value < 0 || value > 65535)
                {
                    throw new InvalidOperationException(Resources.ControllerRegistrationPort_Validation);
                }
                _properties.Set("Value", value);
            }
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
                { "default", "80" },
                { "ValidationMin", "0" },
                { "ValidationMax", "65535" },
                { "ValidationMessage", "Obrotro.RalveVan.VirtualDesktopAgent.Properties.Resources.ControllerRegistrationPort_Validation" },
                { "sv", "P=XD,*,*,B;S=AD;" },
                { "Template.Parameter.phase", "$cpt:Phase.Machine" },
                { "Template.Parameter.path", "VirtualDesktopAgent" },
                { "Template.Parameter.name", "ControllerRegistrarPort" },
                { "Template.Parameter.settingName", "ControllerRegistrationPort" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "ControllerRegistrationPort" },
            };
        }
        
        private void OnValidate()
        {
            if (State != StateDefault.Enabled) return;

            // These are the same bounds as the setter and the ValidationMin and ValidationMax
            // metadata: 0 and 65535 pass, while -1 and 65536 fail.
            if (Value < 0 || Value > 65535)
            {
                throw new InvalidOperationException(Resources.ControllerRegistrationPort_Validation);
            }
        }
    }
}
