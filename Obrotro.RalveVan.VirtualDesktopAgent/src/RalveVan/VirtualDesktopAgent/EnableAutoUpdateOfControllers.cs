/*
 * Describes one policy setting whose only value, State, lives in a transactional property bag, and
 * supplies static metadata about it. Reads, writes and change notifications all go through the
 * bag, which calls Validate when it raises Preparing. Validate contains no checks, so any
 * StateAllowed value passes.
 */
using System.ComponentModel;
using System.Collections.Generic;
using Obrotro.GroupPolicy.Utilities;
using System;
namespace Obrotro.RalveVan.VirtualDesktopAgent
{
    [SettingDataObject]
    public sealed class EnableAutoUpdateOfControllers: INotifyPropertyChanged
    {
        #region Transactional PropertyBag
        
        readonly GroupPolicy.Utilities.Transactions.TransactionalPropertyBag _properties;
        
        public EnableAutoUpdateOfControllers()
        {
            _properties = new GroupPolicy.Utilities.Transactions.TransactionalPropertyBag(this);
            // Hooked up in the constructor so that validation runs on every prepare of this
            // instance's bag.
            _properties.Preparing += (s, e) => Validate();
        }
        
        #endregion
        #region Properties
        [SettingParameter]
        public StateAllowed State { get { return _properties.Get<StateAllowed>("State"); } set { _properties.Set("State", value); } }
        
        #endregion
        
        #region Event handling
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Handlers are stored by the bag, not in a field of this class, and this object is
            // passed along with each one.
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        #endregion
        
        public void Validate()
        {
        }
        
        public static Dictionary<string, string> ReadMetadata()
        {
            // Keys compare ignoring case, so a lookup of "SV" finds the "sv" entry.
            var metadata = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            metadata["ObrotroCategory"] = @"VirtualDesktopAgent";
			// Stored as the text "true", not a bool, so readers must parse it.
			metadata["default"] = @"true";
			metadata["sv"] = @"P=XD,7.0,*,B;";
			metadata["Template.Parameter.phase"] = @"$cpt:Phase.Machine";
			metadata["Template.Parameter.path"] = @"VirtualDesktopAgent";
			metadata["Template.Parameter.name"] = @"EnableAutoUpdateOfControllers";
			metadata["Template.Parameter.settingName"] = @"AutoUpdateOfControllers";
			metadata["Template.EditUI"] = @"Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit";
			metadata["Template.InternalName"] = @"EnableAutoUpdateOfControllers";
            
            return metadata;
        }
    }
}
