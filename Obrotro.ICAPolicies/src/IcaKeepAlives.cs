/*
 * Holds the setting that chooses whether keep-alives are sent, as a KeepAlive value plus a
 * StateDefault state, both stored in a TransactionalPropertyBag. The setters pass values straight
 * to the bag with no check, so this class accepts any KeepAlive value, including a number outside
 * its named members. ReadMetadata names the enumeration type and its default member as strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICAPolicies
{
    [SettingDataObject]
    public sealed class IcaKeepAlives : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties;

        public IcaKeepAlives()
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
        public KeepAlive Value
        {
            get { return _properties.Get<KeepAlive>("Value"); }
            set { _properties.Set("Value", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are kept by the bag, not by a field of this class, and this instance is
            // passed along with each one.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {}

        public static Dictionary<string, string> ReadMetadata()
        {
            // The category string uses an escaped double backslash, which yields one backslash:
            // the same text that the verbatim @ strings in other settings produce.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                   {
                       {"ObrotroCategory", "ICA\\KeepAlive"},
                       {"enumerationType", "SendIcaKeepAliveEnum"},
                       {"default", "DoNotSendKeepAlives"},
                       {"EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit"},
                       {"ExternalName", "IcaKeepAlives"},
                       {"sv", "P=XA;P=XD,*,*,B;"},
                       {"Template.Parameter.phase", "$t:Phase.Machine"},
                       {"Template.Parameter.path", "ICAPolicies"},
                       {"Template.Parameter.name", "SendICAKeepAlives"},
                       {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},
                       {"Template.InternalName", "SendICAKeepAlives"}
                   }; 
        }
    }
}
