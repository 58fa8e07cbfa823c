/*
 * Holds the legacy graphics mode switch as a State value in a TransactionalPropertyBag, with
 * accessors and PropertyChanged forwarding to the bag. The constructor must create the bag first,
 * since every other instance member dereferences it. Validate runs on the bag's Preparing event
 * and checks nothing. ReadMetadata builds a new case-insensitive attribute map per call and,
 * unlike the other switch settings here, lists no RelatedSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// Controls whether legacy graphics mode is used.
    /// </summary>
    [SettingDataObject]
    public sealed class LegacyGraphicsMode : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties = null;
        
        public LegacyGraphicsMode()
        {
            _properties = new TransactionalPropertyBag(this);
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
            // The handler is stored through the bag with this instance passed along, so this class
            // keeps no backing delegate of its own.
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
            // The "default" entry is the text "false", not a State member name, while the
            // enum-valued settings give a member name such as "ColorDepth24Bit".
            attributes.Add("default", "false");
            attributes.Add("UI_EnabledDisabled", string.Empty);
            attributes.Add("sv", @"P=XD,7.0,*,B;");
            attributes.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            attributes.Add("Template.Parameter.path", @"GraphicsPolicies");
            attributes.Add("Template.Parameter.name", "LegacyGraphicsMode");
            attributes.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
            attributes.Add("Template.InternalName", "LegacyGraphicsMode");
            return attributes;
        }
        
        #endregion
        
    }
}
