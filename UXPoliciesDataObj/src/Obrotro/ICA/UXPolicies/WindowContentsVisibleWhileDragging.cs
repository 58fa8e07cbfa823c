/*
 * Models one policy setting whose StateAllowed value lives in a transactional property bag keyed
 * by the string State. Construction ties the bag's Preparing event to Validate, and
 * PropertyChanged subscriptions pass straight to the bag. ReadMetadata, being static, returns a
 * fresh case-insensitive dictionary per call, independent of any object.
 */
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.Collections.Generic;

namespace Obrotro.ICA.UXPolicies
{
  [SettingDataObject]
	public sealed class WindowContentsVisibleWhileDragging : INotifyPropertyChanged
	{
    private readonly TransactionalPropertyBag _properties;

		#region constructor
    public WindowContentsVisibleWhileDragging()
    {
      _properties = new TransactionalPropertyBag(this);
      // Validate is attached after the bag exists, so it runs whenever the bag raises Preparing.
      _properties.Preparing += (s, e) => Validate();
    }
		#endregion

		[SettingParameter]
    public StateAllowed State
		{
			get { return _properties.Get<StateAllowed>("State"); }
			// The stored value is read back through Get with the same StateAllowed type and key.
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
			metadata.Add("ExternalName", "WindowContentsVisibleWhileDragging");
			metadata.Add("sv", "P=XA;P=XD,*,*,B;");
			metadata.Add("Template.Parameter.phase", "$t:Phase.User");
			metadata.Add("Template.Parameter.path", "UXPolicies");
			metadata.Add("Template.Parameter.name", "ViewWindowContentsWhileDragging");
			metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			// The internal name matches the ViewWindowContentsWhileDragging_ prefix of the
			// resource keys in ResourcesInstance, while ExternalName differs from it.
			metadata.Add("Template.InternalName", "ViewWindowContentsWhileDragging");
      return metadata;
    }

    #endregion
	}
}
