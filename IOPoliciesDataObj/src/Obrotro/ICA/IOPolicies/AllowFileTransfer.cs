/*
 * Defines the policy setting object for AllowFileTransfer: one StateAllowed parameter, State, held
 * in a TransactionalPropertyBag under the key "State". Property-change handlers are passed through
 * to the bag, and the bag's Preparing event triggers Validate. ReadMetadata's
 * Template.InternalName matches the AllowFileTransfer_Name and AllowFileTransfer_Explanation
 * resource keys.
 */
namespace Obrotro.ICA.IOPolicies
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using IOPoliciesDataObj.Properties;
    using Obrotro.GroupPolicy.Utilities;
    using Obrotro.GroupPolicy.Utilities.Transactions;

    [SettingDataObject]
    public sealed class AllowFileTransfer : INotifyPropertyChanged
    {
        public AllowFileTransfer()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }

        [SettingParameter]
        public StateAllowed State

        {
            get { return _properties.Get<StateAllowed>("State"); }
            // The setter writes under the same "State" key that the getter reads; renaming only
            // one side would make reads miss written values.
            set { _properties.Set("State", value); }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }

        public void Validate()
        {
        }

        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare case-insensitively; RelatedSettings points at AllowFileUpload and
            // AllowFileDownload, and the initializer's Add calls would throw on a repeated key.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                {"ObrotroCategory", @"ICA\FileRedirection"},
                {"default", "true"},
                {"sv", "P=XD,7.7;W=MS,SS"},
                {"RelatedSettings", @"AllowFileUpload;AllowFileDownload"},
                {"Template.Parameter.phase", "$cpt:Phase.User"},
                {"Template.Parameter.path", "IO"},
                {"Template.Parameter.name", "AllowFileTransfer"},
                {"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},
                {"Template.InternalName", "AllowFileTransfer"},
            };
        }

        private readonly TransactionalPropertyBag _properties;
    }
}
