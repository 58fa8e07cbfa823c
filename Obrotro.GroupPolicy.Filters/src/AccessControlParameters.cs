using System.Management.Automation;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// The parameter classes are used by PowerShell when a new filter is asked for. While the backup/restoration
    ///  does not use these, they are expected to exist, since we do strive to keep the filter strictly server
    ///  side. See the <c>DynamicParameters</c> property in <see cref="FilterDefinition" />.
    /// </summary>
    public class AccessControlParameters
    {
        /// <summary>
        /// Selects the without-gateway mode; farm and condition must then be left unset or "*".
        /// </summary>
        [Parameter]
        public SwitchParameter WithoutAccessGateway { get; set; }

        [Parameter(Position = 10)]
        [Alias("farm")]
        public string AccessGatewayFarm { get; set; }

        [Parameter(Position = 11)]
        [Alias("condition")]
        public string AccessCondition { get; set; }
    }
}
