/*
 * Holds a UDP port range setting as a text pair "low,high" plus a StateDefault switch, both kept
 * in a TransactionalPropertyBag. The same shape check runs twice: eagerly in the Value setter,
 * which rejects a bad string before it is stored, and again in Validate, which the bag's Preparing
 * event triggers and which checks only when State is Enabled. ReadMetadata repeats that check as a
 * text expression, so all three copies of the pattern must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// The UDP port range used to 
    /// deliver the Framehawk display channel.
    /// </summary>
    [SettingDataObject]
    public sealed class FramehawkDisplayChannelPortRange : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties = null;
        
        public FramehawkDisplayChannelPortRange()
        {
            _properties = new TransactionalPropertyBag(this);
            _properties.Preparing += (s,e) => Validate();
        }
        
        #region Setting properties
        
        public StateDefault State
        {
            get { return _properties.Get<StateDefault>("State"); }
            set { _properties.Set<StateDefault>("State", value); }
        }
        
        [SettingParameter]
        public string Value
        {
            get { return _properties.Get<string>("Value"); }
            set 
            {
                // The pattern takes one to five digits, a comma, then one to five digits, with no
                // spaces: "3224,3324" passes, while "3224-3324" and "3224, 3324" throw. It checks
                // digit counts only, not numeric range or order, and a null value makes
                // Regex.IsMatch throw ArgumentNullException before anything is stored.
                if (!Regex.IsMatch(value, @"^[0-9]{1,5},[0-9]{1,5}$"))
                {
                    throw new InvalidOperationException(Properties.Resources.FramehawkDisplayChannelPortRange_ValidationMessage);
                }
                
                _properties.Set<string>("Value", value); 
            }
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
            // With State NotConfigured or UseDefault, the stored Value is not checked at all.
            if (State == StateDefault.Enabled)
            {
                if (!Regex.IsMatch(Value, @"^[0-9]{1,5},[0-9]{1,5}$"))
                {
                    throw new InvalidOperationException(Properties.Resources.FramehawkDisplayChannelPortRange_ValidationMessage);
                }
            }
        }
        
        #endregion
        
        #region Metadata
        
        public static Dictionary<string, string> ReadMetadata()
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            attributes.Add("ObrotroCategory", "ICA\\Graphics\\Framehawk");
            attributes.Add("default", "3224,3324");
            // The leading "!" makes this expression true when Value does not match, the reverse of
            // the setter and Validate tests.
            attributes.Add("ValidationExpression", @"!System.Text.RegularExpressions.Regex.IsMatch(Value, @""^[0-9]{1,5},[0-9]{1,5}$"")");
            attributes.Add("ValidationMessage", "Obrotro.ICA.GraphicsPolicies.Properties.Resources.FramehawkDisplayChannelPortRange_ValidationMessage");
            attributes.Add("sv", @"P=XD,7.6,*,B;");
            attributes.Add("RelatedSettings", "EnableFramehawkDisplayChannel");
            // This setting names the Machine phase, unlike the Framehawk enable switch, which
            // names the User phase.
            attributes.Add("Template.Parameter.phase", "$cpt:Phase.Machine");
            attributes.Add("Template.Parameter.path", @"FramehawkPolicies");
            attributes.Add("Template.Parameter.name", "FramehawkDisplayChannelPortRange");
            attributes.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit");
            attributes.Add("Template.InternalName", "FramehawkDisplayChannelPortRange");
            return attributes;
        }
        
        #endregion
        
    }
}
