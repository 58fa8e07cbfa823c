/*
 * Holds one machine-phase setting whose value is an IPv6 address with a prefix length, such as
 * "fe80::1/64", and checks that value before the bag commits it. Both properties are stored in a
 * TransactionalPropertyBag. The constructor hooks the bag's Preparing event to Validate, so an
 * invalid value throws InvalidOperationException when the bag prepares, but only while State is
 * Enabled. Change notifications are forwarded to the bag rather than kept in a field here.
 * ReadMetadata is static and returns the setting's descriptive pairs, and its keys are looked up
 * case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.RalveVan.VirtualDesktopAgent.Properties;

namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class ControllerRegistrationIPv6Netmask : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public ControllerRegistrationIPv6Netmask()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate runs every time the bag raises Preparing, so the checks in OnValidate also
            // apply to values set through the bag and not only to direct Validate calls.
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
                { "sv", "P=XD,7.0,*,B;S=AD;" },
                { "Template.Parameter.phase", "$cpt:Phase.Machine" },
                { "Template.Parameter.path", "VirtualDesktopAgent" },
                { "Template.Parameter.name", "ControllerRegistrationIPv6Netmask" },
                { "Template.Parameter.settingName", "ControllerRegistrationIPv6Netmask" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit" },
                { "Template.InternalName", "ControllerRegistrationIPv6Netmask" },
            };
        }
        
        private void OnValidate()
        {
            // A setting that is not enabled is not checked, like its siblings.
            if (State != StateDefault.Enabled) return;

            if (string.IsNullOrEmpty(Value))
            {
                throw new InvalidOperationException(Resources.ControllerRegistrationIPv6Netmask_Validation);
            }

            // Exactly one slash is allowed: "fe80::1/64" splits into "fe80::1" and "64", while
            // "fe80::1" alone or "a/b/c" gives a count other than two and is rejected.
            string[] parts = Value.Split('/');
            if (parts.Length != 2)
            {
                throw new InvalidOperationException(Resources.ControllerRegistrationIPv6Netmask_Validation);
            }

            IPAddress address;
            if (!IPAddress.TryParse(parts[0], out address) || address.AddressFamily != AddressFamily.InterNetworkV6)
            {
                throw new InvalidOperationException(Resources.ControllerRegistrationIPv6Netmask_Validation);
            }

            int bits;
            // The prefix length must be 1 to 128: "/64" passes, while "/0", "/129" and non-numeric
            // text such as "/ab" all throw.
            if (!int.TryParse(parts[1], out bits) || bits < 1 || bits > 128)
            {
                throw new InvalidOperationException(Resources.ControllerRegistrationIPv6Netmask_Validation);
            }
        }
    }
}
