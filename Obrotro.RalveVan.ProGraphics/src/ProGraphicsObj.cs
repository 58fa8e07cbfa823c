using Obrotro.RalveVan.ProGraphics.Properties;

namespace Obrotro.RalveVan.ProGraphics
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    /// <summary>
    /// DataObject class for setting {ProGraphics}.
    /// </summary>
    [SettingDataObject]
    public sealed class ProGraphicsObj : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing Property Bag; Naming: {struct SettingData} + “Properties”.
        /// </summary>
        private readonly TransactionalPropertyBag _properties;

        /// <summary>
        /// Method that validates the contents of this instance.  If it's state is invalid, this method 
        /// should throw an InvalidOperationException with an appropriate validation error message.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown if the minimum or maximum is outside 0 to 100, or the minimum exceeds the maximum.
        /// </exception>
        private void OnValidate()
        {
            // Value packs max into the high 16 bits and min into the low 16 bits. For example, max
            // 80 and min 20 give (80 << 16) | 20 = 5242900.
            var packedValue = this.Value;
            // This is an arithmetic shift, so a negative packed value yields a negative max, which
            // the range check rejects.
            var max = packedValue >> 16;
            var min = packedValue & 0xffff;
            if (min < 0 || min > 100 || max < 0 || max > 100)
            {
                throw new InvalidOperationException(Resources.Validation_ValueOutOfRange);
            }

            // This check runs only after both halves pass the range check, so an out-of-range
            // value reports the range message even when min also exceeds max.
            if (min > max)
            {
                throw new InvalidOperationException(Resources.Validation_MinGreaterThanMax);
            }
        }

        /// <summary>
        /// Construction
        /// </summary>
        public ProGraphicsObj()
        {
            this._properties = new TransactionalPropertyBag(this);
            // Validation runs whenever the bag raises Preparing, so an invalid packed value
            // surfaces as InvalidOperationException from that event.
            this._properties.Preparing += (s, e) => this.Validate(); 
        }


        /// <summary>
        /// Gets or sets the State property.
        /// </summary>
        public StateDefault State
        {
            get
            {
                return this._properties.Get<StateDefault>("State");
            }

            set
            {
                this._properties.Set("State", value);
            }
        }


        /// <summary>
        /// Gets or sets the Value property.
        /// </summary>
        [SettingParameter]
        public int Value
        {
            get
            {
                return this._properties.Get<int>("Value");
            }

            set
            {
                this._properties.Set("Value", value);
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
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

        /// <summary>
        /// Validates this instance against its own internal state.
        /// If this setting is in an error state, the setting property values are invalid 
        /// and the setting should not be applied.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown if an error in the parameters is found.
        /// </exception>
        public void Validate()
        {
            this.OnValidate();
        }

        /// <summary>
        /// The static Read metadata method for this setting.
        /// </summary>
        /// <returns>The metadata as a <see cref="Dictionary{TKey,TValue}"/>.</returns>
        public static Dictionary<string, string> ReadMetadata()
        {
            // The default 6553600 is (100 << 16) | 0, meaning maximum 100 and minimum 0. EditUI
            // must match MinMaxEdit's full type name. Keys compare case-insensitively, so two keys
            // differing only in case would throw ArgumentException here.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ObrotroCategory", "VirtualDesktopAgent\\HDX3DPro" },
                { "default", "6553600" },
                { "EditUI", "Obrotro.RalveVan.ProGraphics.MinMaxEdit" },
                { "ExternalName", "ProGraphicsObj" },
                { "sv", "P=XD,5.2,5.6" },
                { "Template.Parameter.phase", "$cpt:Phase.User" },
                { "Template.Parameter.path", "HDX3DProPolicies" },
                { "Template.Parameter.name", "MinMaxQualityValues" },
                { "Template.Parameter.settingName", "ProGraphics" },
                { "Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit" },
                { "Template.InternalName", "ProGraphics" }
            };
        }
    }
}
