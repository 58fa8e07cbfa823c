/*
 * A three-way setting enum, which SettingEnum flags as a state through IsState.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Components.LoadManagement
{
	[SettingEnum (IsState=true)]
	public enum State
	{
		/// <summary>
		/// It takes the implicit value 0, so default(State) is NotConfigured.
		/// </summary>
		NotConfigured,
		Enabled,
		Disabled
	}
}
