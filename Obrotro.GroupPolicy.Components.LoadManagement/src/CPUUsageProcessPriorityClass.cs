/*
 * Lists the choices for a setting tagged SettingEnum, with explicit values, where only Disabled is
 * negative.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Components.LoadManagement
{
	[SettingEnum]
	public enum CPUUsageProcessPriorityClass
	{
		Disabled = -1,
		Low = 6,
		BelowNormalOrLow = 8
	}
}
