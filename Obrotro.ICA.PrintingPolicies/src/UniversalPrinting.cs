/*
 * Keeps a printing state and an option value in a transactional property bag, which stores both
 * properties and holds the change-notification handlers; the bag's Preparing event calls Validate.
 */
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.PrintingPolicies
{
    public sealed class UniversalPrinting : INotifyPropertyChanged
    {
        TransactionalPropertyBag _properties;

        public UniversalPrinting()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }
        public StateDefault State
        {
            // The lambda names the property the bag reads or writes, so each accessor must refer
            // to its own property.
            get { return _properties.Get(() => State); }
            set { _properties.Set(() => State, value); }

        }

        public UniversalPrintingOption Value
        {
            get { return _properties.Get(() => Value); }
            set { _properties.Set(() => Value, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribers are stored by the property bag rather than in a field of this class.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }


        public void Validate()
        {
        }
    }
}
