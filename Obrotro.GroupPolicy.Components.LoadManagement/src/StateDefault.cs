/*
 * A state enum like State, but its third value, 2, is UseDefault rather than Disabled.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Components.LoadManagement
{
	[SettingEnum (IsState=true)]
	public enum StateDefault
	{
		NotConfigured,
		Enabled,
		UseDefault
	}
}
