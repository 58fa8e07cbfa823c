/*
 * Setting data object that holds a State and an opaque UnknownData value. State is kept in a
 * transactional property bag, and PropertyChanged subscriptions are forwarded to that bag. A state
 * change is allowed only when the current or the new value is NotConfigured.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.DataModel
{
    [SettingDataObject]
    internal class NullDataObject : INotifyPropertyChanged
    {
        private readonly Utilities.Transactions.TransactionalPropertyBag _propertyBag;
        public NullDataObject()
        {
            _propertyBag = new Utilities.Transactions.TransactionalPropertyBag(this);
        }
        public State State
        {
            get
            {
                return _propertyBag.Get<State>("State");
            }
            set
            {
                // Enabled→Disabled throws, while Enabled→NotConfigured and NotConfigured→Enabled
                // succeed.
                if (this.State != State.NotConfigured && value != State.NotConfigured)
                    throw new ArgumentException(Strings.ErrorModifyingUninstalledSetting);
                _propertyBag.Set("State", value);
            }
        }
        [SettingParameter]
        public object UnknownData { get; internal set; }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyBag.PropertyChanged += value; }
            remove { _propertyBag.PropertyChanged -= value; }
        }
    }
}
