/*
 * Wraps a single StateAllowed policy value in a transactional property bag that also owns change
 * notification and calls Validate when it raises Preparing. Each call to the static ReadMetadata
 * returns a new case-insensitive dictionary describing the setting, separate from any instance's
 * State value.
 */
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.Collections.Generic;

namespace Obrotro.ICA.UXPolicies
{
  [SettingDataObject]
	public sealed class DesktopWallpaper : INotifyPropertyChanged
	{
    private readonly TransactionalPropertyBag _properties;

		#region constructor
    public DesktopWallpaper()
    {
      _properties = new TransactionalPropertyBag(this);
      // The bag is assigned first because the handler is attached to it, so Validate runs each
      // time the bag raises Preparing.
      _properties.Preparing += (s, e) => Validate();
    }
		#endregion

		[SettingParameter]
    public StateAllowed State
		{
			get { return _properties.Get<StateAllowed>("State"); }
			set { _properties.Set<StateAllowed>("State", value); }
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
			var metadata = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
			metadata.Add("ObrotroCategory", @"ICA\DesktopUI");
			metadata.Add("default", "true");
			metadata.Add("ExternalName", "DesktopWallpaper");
			metadata.Add("sv", "P=XA;P=XD,*,*,B;");
			metadata.Add("Template.Parameter.phase", "$t:Phase.User");
			metadata.Add("Template.Parameter.path", "UXPolicies");
			metadata.Add("Template.Parameter.name", "AllowDesktopWallPaper");
			metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			// The internal name, not ExternalName, matches the AllowWallPaper_ prefix of the
			// resource keys in ResourcesInstance.
			metadata.Add("Template.InternalName", "AllowWallPaper");
      return metadata;
    }

    #endregion
	}
}
