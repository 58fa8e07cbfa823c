using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.MultimediaPolicies
{
  // SETTING DATA OBJECT -- DO NOT EDIT THIS COMMENT

  [SettingDataObject]
  public sealed class FlashLatencyThreshold : INotifyPropertyChanged
  {
    private readonly TransactionalPropertyBag _properties;

    public FlashLatencyThreshold()
    {
      _properties = new TransactionalPropertyBag(this);
      _properties.Preparing += delegate { Validate(); };
    }
        
    public StateDefault State
    {
      get { return _properties.Get<StateDefault>(); }
      set { _properties.Set(value); }
    }

    [SettingParameter]
    public int Value
    {
      get { return _properties.Get<int>(); }
      set
      {
          if ((value < 0) || (value > 5000))
          {
            throw new InvalidOperationException(Obrotro.ICA.MultimediaPolicies.Properties.Resources.HDXFlashLatencyThreshold_ValidationMessage);
          }
          
        _properties.Set(value);
      }
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
      add {_properties.AddPropertyChangedHandler(this, value);}
      remove {_properties.RemovePropertyChangedHandler(this, value);}
    }
    
    public void Validate()
    {
    }

    // START OF READER HELPERS SECTION -- DO NOT EDIT THIS COMMENT
    public static Dictionary<string, string> ReadMetadata()
    {
      return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
      {{"ObrotroCategory", "ICA\\AdobeFlashDelivery\\HDXMediaStreamForFlash"},{"LegacyName0", "ICA\\Multimedia\\HDXMediaStreamForFlash\\FlashLatencyThreshold"},{"default", "30"},{"ValidationMin", "0"},{"ValidationMax", "5000"},{"ValidationMessage", "Obrotro.ICA.MultimediaPolicies.Properties.Resources.HDXFlashLatencyThreshold_ValidationMessage"},{"ExternalName", "FlashLatencyThreshold"},{"sv", "P=XA;P=XD,5.0,5.6"},{"RelatedSettings", "HDXFlashDefaultBehavior;HDXFlashBackwardsCompatibility"},{"Template.Parameter.phase", "$cpt:Phase.User"},{"Template.Parameter.path", "MultimediaPolicies"},{"Template.Parameter.name", "HDXFlashLatencyThreshold"},{"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleNumericEdit"},{"Template.InternalName", "HDXFlashLatencyThreshold"}};
    }
}
}
