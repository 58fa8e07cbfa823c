/*
 * Models a single on/off graphics setting whose only parameter is a three-valued State, kept
 * inside a TransactionalPropertyBag rather than in fields. Property reads and writes, change
 * notification and validation all go through that one bag, which the constructor creates and wires
 * before any other member can run. The static ReadMetadata builds a fresh, case-insensitive
 * attribute map on each call, independent of any instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// Specifies whether Visually Lossless Compression
    /// is permitted or not.
    /// </summary>
    [SettingDataObject]
    public sealed class AllowVisuallyLosslessCompression : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties = null;
        
        public AllowVisuallyLosslessCompression()
        {
            // Created first because the field is readonly and every accessor and the event
            // dereference it.
            _properties = new TransactionalPropertyBag(this);
            // Validate is attached to the bag's Preparing event; it is empty here, so preparation
            // never fails on this setting's account.
            _properties.Preparing += (s,e) => Validate();
        }
        
        #region Setting properties
        
        [SettingParameter]
        public State State
        {
            // The key "State" must be spelled the same in getter and setter, or a read would
            // target a different slot than the one written.
            get { return _properties.Get<State>("State"); }
            set { _properties.Set<State>("State", value); }
        }
        
        #endregion
        
        #region INotifyPropertyChanged members
        
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _properties.AddPropertyChangedHandler(this, value); }
            remove { _properties.RemovePropertyChangedHandler(this, value); }
        }
        
        #endregion
        
        #region Validation
        
        public void Validate()
        {
        }
        
        #endregion
        
        #region Metadata
        
        public static Dictionary<string, string> ReadMetadata()
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            attributes.Add("ObrotroCategory", "ICA\\Graphics");
            attributes.Add("default", "false");
            attributes.Add("UI_EnabledDisabled", string.Empty);
            attributes.Add("sv", @"P=XD,7.6,*,B;");
            attributes.Add("RelatedSettings", "VisualQuality");
            attributes.Add("Template.Parameter.phase", "$cpt:Phase.User");
            attributes.Add("Template.Parameter.path", @"GraphicsPolicies");
            attributes.Add("Template.Parameter.name", "AllowVisuallyLosslessCompression");
            attributes.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            attributes.Add("Template.InternalName", "AllowVisuallyLosslessCompression");
            return attributes;
        }
        
        #endregion
        
    }
}
