/*
 * Represents one policy setting as an object whose State value is stored in a transactional
 * property bag under a string key. The constructor hooks the bag's Preparing event to Validate,
 * and PropertyChanged subscriptions are handed to the bag, so both preparation and change
 * notification go through it. The static ReadMetadata builds descriptive entries without needing
 * an instance.
 */
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.Collections.Generic;

namespace Obrotro.ICA.UXPolicies
{
  [SettingDataObject]
	public sealed class AeroRedirection : INotifyPropertyChanged
	{
    private readonly TransactionalPropertyBag _properties;

		#region constructor
    public AeroRedirection()
    {
      _properties = new TransactionalPropertyBag(this);
      _properties.Preparing += (s, e) => Validate();
    }
		#endregion

		[SettingParameter]
    public State State
		{
			// Getter and setter must use the same key, or reads would see a different bag entry
			// than writes.
			get { return _properties.Get<State>("State"); }
			set { _properties.Set<State>("State", value); }
		}
		public event PropertyChangedEventHandler PropertyChanged
    {
			add { _properties.AddPropertyChangedHandler(this, value); }
			remove { _properties.RemovePropertyChangedHandler(this, value); }
    }

		public void Validate()
		{
		}

    #region Metadata
    /// <summary>Reads the metadata.</summary>
    public static Dictionary<string, string> ReadMetadata()
    {
			// Keys compare case-insensitively, so Add throws if two keys differ only by case.
			var metadata = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
			metadata.Add("ObrotroCategory", @"ICA\DesktopUI");
			metadata.Add("default", "false");
			metadata.Add("UI_EnabledDisabled", "");
			metadata.Add("ExternalName", "AeroRedirection");
			metadata.Add("sv", "P=XD,5.2,*,S;");
			metadata.Add("Template.Parameter.phase", "$t:Phase.User");
			metadata.Add("Template.Parameter.path", "Vd3d");
			metadata.Add("Template.Parameter.name", "Vd3dEnabled");
			metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			metadata.Add("Template.InternalName", "AeroRedirection");
      return metadata;
    }

    #endregion
	}
}
