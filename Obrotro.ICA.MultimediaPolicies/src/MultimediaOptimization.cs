using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.MultimediaPolicies
{
  // SETTING DATA OBJECT -- DO NOT EDIT THIS COMMENT

  [SettingDataObject]
  public sealed class MultimediaOptimization : INotifyPropertyChanged
  {
    private readonly TransactionalPropertyBag _properties;

    public MultimediaOptimization()
    {
      _properties = new TransactionalPropertyBag(this);
      _properties.Preparing += delegate { Validate(); };
    }
        
    [SettingParameter]
    public StateAllowed State
    {
      get { return _properties.Get<StateAllowed>(); }
      set { _properties.Set(value); }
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
      {{"ObrotroCategory", "ICA\\Multimedia"},{"default", "true"},{"ExternalName", "MultimediaOptimization"},{"sv", "P=XD,7.0,*,B;"},{"Template.Parameter.phase", "$cpt:Phase.User"},{"Template.Parameter.path", "MultimediaPolicies"},{"Template.Parameter.name", "AllowMultimediaOptimization"},{"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit"},{"Template.InternalName", "AllowMultimediaOptimization"}};
    }
}
}
