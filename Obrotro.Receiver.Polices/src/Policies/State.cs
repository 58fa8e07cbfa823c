/*
 * Lists the states a setting can take, marked as a state enumeration.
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
	public enum State
	{
		/// <summary>
		/// First member, so value zero.
		/// </summary>
		NotConfigured,
		Enabled,
		Disabled,
	}
}
