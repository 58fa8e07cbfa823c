/*
 * Holds one allow/prohibit setting, State, in a TransactionalPropertyBag that owns its value and
 * change notifications. The constructor wires the bag's Preparing event to Validate, so a prepare
 * on the bag runs validation. ReadMetadata returns a fixed, case-insensitive description of the
 * setting. Three state enums follow.
 */
using System.Runtime.CompilerServices;
using System.Windows;
#pragma warning disable 1634, 1691
#pragma warning disable 56500, 219, 162, 168
#pragma warning disable 1591
namespace Obrotro.RalveVan.ProGraphics
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Linq.Expressions;
	using System.Runtime.Serialization.Formatters;
	using System.Collections.Generic;
	using System.Windows.Controls;
	using System.Security.Cryptography;
	using System.Windows.Markup;
	using Obrotro.GroupPolicy.Utilities;
	using Obrotro.GroupPolicy.Utilities.Transactions;


    #region Data & Enums


    [SettingDataObject]
    public sealed class EnableLossless : INotifyPropertyChanged
    {

        /// <summary>
        /// Backing Property Bag; Naming: {struct SettingData} + “Properties”.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        public EnableLossless()
        {
            // The bag is given this instance as its owner and is the only storage for State.
            this._properties = new TransactionalPropertyBag(this);
            // Subscribing here means every Preparing raised by this bag calls Validate on this
            // instance.
            this._properties.Preparing += (s, e) => this.Validate();
        }
        
        #region Settings

        [SettingParameter]
        public StateAllowed State
        {
            get
            {
                // The "State" key must match the key used in the setter, or reads and writes hit
                // different entries.
                return this._properties.Get<StateAllowed>("State");
            }

            set
            {
                this._properties.Set("State", value);
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Handlers are stored by the bag rather than a local field, with this instance passed
        /// along as the owner.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._properties.AddPropertyChangedHandler(this, value);
            }

            remove
            {
                this._properties.RemovePropertyChangedHandler(this, value);
            }
        }

        #endregion
        #region Validation

       public void Validate()
        {
            
        }

        #endregion
        /// <summary>
        /// The static Read metadata method for this setting.
        /// </summary>
        /// <returns>The metadata as a <see cref="Dictionary{TKey,TValue}"/>.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // OrdinalIgnoreCase lets lookups such as "Default" or "DEFAULT" find the "default"
            // entry.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                           {
                             {"ObrotroCategory", @"VirtualDesktopAgent\HDX3DPro"},
			{"default", @"true"},
			{"ExternalName", @"EnableLossless"},
			{"sv", @"P=XD,5.2,5.6"},
			{"Template.Parameter.phase", @"$cpt:Phase.User"},
			{"Template.Parameter.path", @"HDX3DProPolicies"},
			{"Template.Parameter.name", @"EnableLossless"},
			{"Template.Parameter.settingName", @"EnableLossless"},
			{"Template.EditUI", @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
			{"Template.InternalName", @"EnableLossless"},

                            };
        }
    }





        /// <summary>
        /// Each enum is marked IsState for the settings library.
        /// </summary>
        [Obrotro.GroupPolicy.Utilities.SettingEnum(IsState = true)]
        public enum State
        {
		NotConfigured = 0,
		Enabled = 1,
		Disabled = 2
        }

        [Obrotro.GroupPolicy.Utilities.SettingEnum(IsState = true)]
        public enum StateDefault
        {
		NotConfigured = 0,
		Enabled = 1,
		UseDefault = 2
        }

        [Obrotro.GroupPolicy.Utilities.SettingEnum(IsState = true)]
        public enum StateAllowed
        {
		/// <summary>
		/// NotConfigured is 0, which is default(StateAllowed), so a zero value reads as
		/// NotConfigured.
		/// </summary>
		NotConfigured = 0,
		Allowed = 1,
		Prohibited = 2
        }
	#endregion
}
