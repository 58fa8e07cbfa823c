/*
 * Like State, but offers UseDefault where State has Disabled, marked as a state enumeration.
 */
using System.CodeDom.Compiler;
using System.Resources;

using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.Receiver.Policies
{
	/// 
	/// Enumeration for setting State
	/// 
	[SettingEnum(IsState = true)]
	public enum StateDefault
	{
		NotConfigured,
		Enabled,
		UseDefault,
	}
}
