/*
 * Describes a policy setting with a single State value held in a transactional property bag, and
 * supplies static metadata about it. The bag handles storage and PropertyChanged subscriptions,
 * and it calls Validate on Preparing. Validate is empty, so any State value is accepted. The class
 * follows the same pattern as EnableAutoUpdateOfControllers but uses the State type, a default of
 * "false" and an extra UI_EnabledDisabled entry.
 */
using System.ComponentModel;
using System.Collections.Generic;
using Obrotro.GroupPolicy.Utilities;
using System;
namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class OnlyUseIPv6ControllerRegistration: INotifyPropertyChanged
    {
        #region Transactional PropertyBag
        
        readonly GroupPolicy.Utilities.Transactions.TransactionalPropertyBag _properties;
        
        public OnlyUseIPv6ControllerRegistration()
        {
            _properties = new GroupPolicy.Utilities.Transactions.TransactionalPropertyBag(this);
            _properties.Preparing += (s, e) => Validate();
        }
        
        #endregion
        #region Properties
        [SettingParameter]
        public State State { get { return _properties.Get<State>("State"); } set { _properties.Set("State", value); } }
        
        #endregion
        
        #region Event handling
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        #endregion
        
        public void Validate()
        {
        }
        
        public static Dictionary<string, string> ReadMetadata()
        {
            var metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metadata["ObrotroCategory"] = @"VirtualDesktopAgent";
			metadata["default"] = @"false";
            // Added with no text, so the dictionary holds this key with an empty value.
            metadata["UI_EnabledDisabled"] = string.Empty;
			// Unlike EnableAutoUpdateOfControllers, this value carries a second
			// semicolon-terminated segment, S=AD;, after the shared P=XD part.
			metadata["sv"] = @"P=XD,7.0,*,B;S=AD;";
			metadata["Template.Parameter.phase"] = @"$cpt:Phase.Machine";
			metadata["Template.Parameter.path"] = @"VirtualDesktopAgent";
			metadata["Template.Parameter.name"] = @"OnlyUseIPv6ControllerRegistration";
			metadata["Template.Parameter.settingName"] = @"OnlyUseIPv6ControllerRegistration";
			metadata["Template.EditUI"] = @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit";
			metadata["Template.InternalName"] = @"OnlyUseIPv6ControllerRegistration";
            
            return metadata;
        }
    }
}
