/*
 * Selects the computer or the user section of resultant set of policy data.
 */
namespace Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy
{
	public enum RsopSection
	{
        Computer,
        User,
	}
}
