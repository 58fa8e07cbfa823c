using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.MultimediaPolicies
{
  // SETTING DATA OBJECT -- DO NOT EDIT THIS COMMENT

  [SettingDataObject]
  public sealed class FlashServerSideContentFetchingWhitelist : INotifyPropertyChanged
  {
    private readonly TransactionalPropertyBag _properties;

    public FlashServerSideContentFetchingWhitelist(TransactionalCollection<string> initialValues)
    {
      _properties = new TransactionalPropertyBag(this);
      _properties.Preparing += delegate { Validate(); };
      _properties.Set("Values", initialValues);
    }

    public StateDefault State
    {
      get { return _properties.Get<StateDefault>(); }
      set { _properties.Set(value); }
    }
    
    [SettingParameter]
    public TransactionalCollection<string> Values
    {
      get { return _properties.Get<TransactionalCollection<string>>(); }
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
      {{"ObrotroCategory", "ICA\\AdobeFlashDelivery\\HDXMediaStreamForFlash"},{"LegacyName0", "ICA\\Multimedia\\HDXMediaStreamForFlash\\FlashServerSideContentFetchingWhitelist"},{"default", ""},{"ExternalName", "FlashServerSideContentFetchingWhitelist"},{"sv", "P=XA;P=XD,*,*,B;"},{"RelatedSettings", "HDXFlashDefaultBehavior"},{"Template.Parameter.phase", "$cpt:Phase.User"},{"Template.Parameter.path", "MultimediaPolicies"},{"Template.Parameter.name", "HDXFlashServerSideContentFetchingWhitelist"},{"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit"},{"Template.InternalName", "HDXFlashServerSideContentFetchingWhitelist"}};
    }
}
}
