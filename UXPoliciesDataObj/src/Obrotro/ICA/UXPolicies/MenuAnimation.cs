/*
 * Keeps one StateAllowed policy value in a transactional property bag, through which both reads
 * and writes of State pass. The constructor makes the bag raise Validate on Preparing, and
 * PropertyChanged delegates its subscriptions to the bag. ReadMetadata is static and describes the
 * setting independently of instance state.
 */
using System.ComponentModel;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using System.Collections.Generic;

namespace Obrotro.ICA.UXPolicies
{
  [SettingDataObject]
	public sealed class MenuAnimation : INotifyPropertyChanged
	{
    private readonly TransactionalPropertyBag _properties;

		#region constructor
    public MenuAnimation()
    {
      _properties = new TransactionalPropertyBag(this);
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
			// Handlers are kept by the bag rather than in a field of this class, so removal goes
			// through the bag as well.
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
			// A new dictionary is built on every call, so a caller changing the result does not
			// affect later calls.
			var metadata = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
			metadata.Add("ObrotroCategory", @"ICA\DesktopUI");
			metadata.Add("default", "true");
			metadata.Add("ExternalName", "MenuAnimation");
			metadata.Add("sv", "P=XA;P=XD,*,*,B;");
			metadata.Add("Template.Parameter.phase", "$t:Phase.User");
			metadata.Add("Template.Parameter.path", "UXPolicies");
			metadata.Add("Template.Parameter.name", "AllowMenuAnimation");
			metadata.Add("Template.EditUI", "Obrotro.GroupPolicy.Schema.SimpleAllowProhibitEdit");
			metadata.Add("Template.InternalName", "AllowMenuAnimation");
      return metadata;
    }

    #endregion
	}
}
