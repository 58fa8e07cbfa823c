/*
 * Holds one switch setting for the Framehawk display channel as a State value stored in a
 * TransactionalPropertyBag. The constructor creates the bag and hooks Validate to its Preparing
 * event, after which the property accessors and PropertyChanged event just forward to the bag.
 * ReadMetadata is static and returns a new map on every call, pairing this setting with the port
 * range setting through RelatedSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.GraphicsPolicies
{
    ///<summary>
    /// Specify whether the Framehawk display channel is used.
    /// </summary>
    [SettingDataObject]
    public sealed class EnableFramehawkDisplayChannel : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties = null;
        
        public EnableFramehawkDisplayChannel()
        {
            _properties = new TransactionalPropertyBag(this);
            // Validate has no checks, so this hook cannot throw; any check added to Validate would
            // run whenever the bag raises Preparing.
            _properties.Preparing += (s,e) => Validate();
        }
        
        #region Setting properties
        
        [SettingParameter]
        public State State
        {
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
            // With OrdinalIgnoreCase, Add throws ArgumentException on a key repeated even in a
            // different case, so each attribute name must be unique without regard to case.
            Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            attributes.Add("ObrotroCategory", "ICA\\Graphics\\Framehawk");
            attributes.Add("default", "false");
            attributes.Add("UI_EnabledDisabled", string.Empty);
            attributes.Add("sv", @"P=XD,7.6,*,B;");
            attributes.Add("RelatedSettings", "FramehawkDisplayChannelPortRange");
            attributes.Add("Template.Parameter.phase", "$cpt:Phase.User");
            attributes.Add("Template.Parameter.path", @"FramehawkPolicies");
            attributes.Add("Template.Parameter.name", "EnableFramehawkDisplayChannel");
            attributes.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            attributes.Add("Template.InternalName", "EnableFramehawkDisplayChannel");
            return attributes;
        }
        
        #endregion
        
    }
}
