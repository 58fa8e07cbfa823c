/*
 * Holds the preferred color depth for simple graphics as an EnumPreferredColorDepth Value, with a
 * StateDefault State beside it, both kept in a TransactionalPropertyBag. Only Value is marked
 * [SettingParameter]; State is a plain property. Validate runs on the bag's Preparing event and
 * accepts anything, so any enum value is stored without a check. ReadMetadata links this setting
 * to the video codec setting, which links back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// Adjusts the color depth to be used for simple graphics.
    /// </summary>
    /// <remarks>
    /// Simple graphics are common desktop items 
    /// like icons, menus and tooltips.
    /// </remarks>
    [SettingDataObject]
    public sealed class PreferredColorDepthForSimpleGraphics : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties = null;
        
        public PreferredColorDepthForSimpleGraphics()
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
        public EnumPreferredColorDepth Value
        {
            get { return _properties.Get<EnumPreferredColorDepth>("Value"); }
            set { _properties.Set<EnumPreferredColorDepth>("Value", value); }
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
            attributes.Add("ObrotroCategory","ICA\\VisualDisplay");
            attributes.Add("enumerationType", "EnumPreferredColorDepth");
            // The default is given by member name, ColorDepth24Bit (numerically 1), so renaming
            // that member leaves this text naming no member.
            attributes.Add("default", @"ColorDepth24Bit");
            attributes.Add("sv", @"P=XD,7.6,*,B;");
            // EditUI and Template.EditUI are distinct keys even under case-insensitive comparison,
            // so both can be added; they name an enumeration editor and a numeric editor
            // respectively.
            attributes.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit");
            attributes.Add("RelatedSettings", "UseVideoCodecForCompression");
            attributes.Add("Template.Parameter.phase", "$cpt:Phase.User");
            attributes.Add("Template.Parameter.path", @"GraphicsPolicies");
            // The template parameter name, PreferredColorDepth, differs from the internal name
            // below.
            attributes.Add("Template.Parameter.name","PreferredColorDepth");
            attributes.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            attributes.Add("Template.InternalName", "PreferredColorDepthForSimpleGraphics");
            return attributes;
        }
        
        #endregion
        
    }
}
