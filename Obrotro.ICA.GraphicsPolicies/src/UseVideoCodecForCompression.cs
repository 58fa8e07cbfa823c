/*
 * Holds the video codec usage setting as an EnumVideoCodecUsage Value beside a StateDefault State,
 * both stored by name in a TransactionalPropertyBag. The constructor creates the bag and hooks it
 * to Validate through its Preparing event. Value is the member marked [SettingParameter]; State is
 * a plain property. Validate is empty, so no combination of State and Value is rejected.
 * ReadMetadata returns a fresh map on each call and points back to the color depth setting through
 * RelatedSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// Adjusts the use of the video codec for compression.
    /// </summary>
    [SettingDataObject]
    public sealed class UseVideoCodecForCompression : INotifyPropertyChanged
    {
        private readonly TransactionalPropertyBag _properties = null;
        
        public UseVideoCodecForCompression()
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
        public EnumVideoCodecUsage Value
        {
            get { return _properties.Get<EnumVideoCodecUsage>("Value"); }
            set { _properties.Set<EnumVideoCodecUsage>("Value", value); }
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
            // A new map is built on each call, so a caller may change the returned map without
            // affecting later calls.
            Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            attributes.Add("ObrotroCategory", "ICA\\Graphics");
            attributes.Add("enumerationType", "EnumVideoCodecUsage");
            // The default names UseVideoCodecIfPreferred, the enum's value 2, by member name
            // rather than by number.
            attributes.Add("default", @"UseVideoCodecIfPreferred");
            attributes.Add("sv", @"P=XD,7.6,*,B;");
            attributes.Add("EditUI", "Obrotro.GroupPolicy.Schema.SimpleEnumerationEdit");
            attributes.Add("RelatedSettings", "PreferredColorDepthForSimpleGraphics");
            attributes.Add("Template.Parameter.phase", "$cpt:Phase.User");
            attributes.Add("Template.Parameter.path", @"GraphicsPolicies");
            // The template parameter name is VideoCodec, shorter than the internal name; the
            // template editor is the numeric one, while EditUI names the enumeration one.
            attributes.Add("Template.Parameter.name", "VideoCodec");
            attributes.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit");
            attributes.Add("Template.InternalName", "UseVideoCodecForCompression");
            return attributes;
        }
        
        #endregion
        
    }
}
