/*
 * Presents a setting's numeric State as two mutually exclusive options for radio-style binding,
 * with labels and descriptions switched by one metadata key.
 */
namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SimpleAllowProhibitEdit"/>: the setting's State, Allowed or
    /// Prohibited. Settings whose metadata holds UI_EnabledDisabled (only its presence counts) read
    /// Enabled and Disabled instead.
    /// </summary>
    public class SimpleAllowProhibitViewModel : SettingViewModel
    {
        public SimpleAllowProhibitViewModel(object dataObject)
            : base(dataObject)
        {
        }

        public bool IsAllowed
        {
            // State 1 reads as allowed; any other value, such as 0, leaves both options false.
            get { return State == 1; }
            // Setting false is ignored, so clearing one option never writes State; only choosing
            // an option changes it.
            set { if (value) State = 1; }
        }

        public bool IsProhibited
        {
            get { return State == 2; }
            set { if (value) State = 2; }
        }

        public string AllowedLabel
        {
            get { return IsEnabledDisabled ? Texts.EnabledLabel : Texts.AllowedLabel; }
        }

        public string ProhibitedLabel
        {
            get { return IsEnabledDisabled ? Texts.DisabledLabel : Texts.ProhibitedLabel; }
        }

        public string AllowedDescription
        {
            get { return IsEnabledDisabled ? Texts.GenericEnabledDescription : Texts.GenericAllowedDescription; }
        }

        public string ProhibitedDescription
        {
            get { return IsEnabledDisabled ? Texts.GenericDisabledDescription : Texts.GenericProhibitedDescription; }
        }

        private bool IsEnabledDisabled
        {
            // Each of the four text properties picks between its two texts on this one flag.
            get { return Metadata.ContainsKey("UI_EnabledDisabled"); }
        }
    }
}
