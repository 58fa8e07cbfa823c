using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.ICA.MultimediaPolicies
{
  // SETTING DATA OBJECT -- DO NOT EDIT THIS COMMENT

  [SettingDataObject]
  public sealed class RtpAudioPortRange : INotifyPropertyChanged
  {
    private readonly TransactionalPropertyBag _properties;

    public RtpAudioPortRange()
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
    public string Value
    {
      get { return _properties.Get<string>(); }
      set
      {
          if (!Regex.IsMatch(value, @"^[0-9]{1,5},[0-9]{1,5}$"))
          {
            throw new InvalidOperationException(Obrotro.ICA.MultimediaPolicies.Properties.Resources.RtpAudioPortRange_ValidationMessage);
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
          if (State == StateDefault.Enabled && !Regex.IsMatch(Value, @"^[0-9]{1,5},[0-9]{1,5}$"))
          {
            throw new InvalidOperationException(Obrotro.ICA.MultimediaPolicies.Properties.Resources.RtpAudioPortRange_ValidationMessage);
          }
    }

    // START OF READER HELPERS SECTION -- DO NOT EDIT THIS COMMENT
    public static Dictionary<string, string> ReadMetadata()
    {
      return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
      {{"ObrotroCategory", "ICA\\MSI"},{"default", "16500,16509"},{"ValidationExpression", @"!System.Text.RegularExpressions.Regex.IsMatch(Value, @""^[0-9]{1,5},[0-9]{1,5}$"")"},{"ValidationMessage", "Obrotro.ICA.MultimediaPolicies.Properties.Resources.RtpAudioPortRange_ValidationMessage"},{"sv", "P=XD,5.2,*,B;"},{"Template.Parameter.phase", "$cpt:Phase.Machine"},{"Template.Parameter.path", "MultimediaPolicies"},{"Template.Parameter.name", "RtpAudioPortRange"},{"Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleStringEdit"},{"Template.InternalName", "RtpAudioPortRange"}};
    }
}
}
