/*
 * Chooses between XML and HTML output for resultant set of policy data.
 */
namespace Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy
{
	public enum RsopFormat
	{
		Xml,
        Html,
	}
}
