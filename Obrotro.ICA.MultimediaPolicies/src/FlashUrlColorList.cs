using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.MultimediaPolicies
{
  // SETTING DATA OBJECT -- DO NOT EDIT THIS COMMENT

  [SettingDataObject]
  public sealed class FlashUrlColorList : INotifyPropertyChanged
  {
    private readonly TransactionalPropertyBag _properties;

    public FlashUrlColorList(TransactionalCollection<string> initialValues)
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
      if (State == StateDefault.Enabled)
      {
        if (Values.Any(s => !Regex.IsMatch(s, @"([^\s]+)\s+[0-9a-fA-F]{6}\b")))
        {
          throw new InvalidOperationException(Obrotro.ICA.MultimediaPolicies.Properties.Resources.HDXFlashUrlColorList_ValidationMessage);
        }
      }
    }

    // START OF READER HELPERS SECTION -- DO NOT EDIT THIS COMMENT
    public static Dictionary<string, string> ReadMetadata()
    {
      return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
      {{"ObrotroCategory", "ICA\\AdobeFlashDelivery\\HDXMediaStreamForFlash"},{"default", ""},{"ExternalName", "FlashUrlColorList"},{"ValidationRegex", @"([^\s]+)\s+[0-9a-fA-F]{6}\b"},{"ValidationMessage", "Obrotro.ICA.MultimediaPolicies.Properties.Resources.HDXFlashUrlColorList_ValidationMessage"},{"sv", "P=XA,6.5;P=XD,5.2,*,B;"},{"Template.Parameter.phase", "$cpt:Phase.User"},{"Template.Parameter.path", "MultimediaPolicies"},{"Template.Parameter.name", "HDXFlashPerURLColorList"},{"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleMultiStringEdit"},{"Template.InternalName", "HDXFlashUrlColorList"}};
    }
}
}
