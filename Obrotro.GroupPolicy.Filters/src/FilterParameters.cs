using System;
using System.Management.Automation;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Marks the parameter property that carries a filter's value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FilterValueParameterAttribute : Attribute
    {
    }

    /// <summary>
    /// The parameter classes are used by PowerShell when a new filter is asked for. See the
    /// <c>DynamicParameters</c> property in <see cref="FilterDefinition" />.
    /// </summary>
    public class OptionalStringParameters
    {
        [FilterValueParameter]
        [Parameter(Mandatory = false, Position = 10)]
        public string FilterValue { get; set; }
    }

    /// <summary>
    /// Parameters of the filters whose items live on a RalveVan controller: the item is given by
    /// name or by UUID.
    /// </summary>
    public class RalveVanFilterParameters
    {
        [Parameter]
        public string AdminAddress { get; set; }

        [Parameter]
        public string AdminVersion { get; set; }

        [FilterValueParameter]
        [Parameter(Mandatory = false, Position = 10)]
        public string FilterValue { get; set; }

        [Parameter]
        public Guid Uuid { get; set; }
    }

    /// <summary>
    /// The organizational unit filter takes its value from the picker only.
    /// </summary>
    public class OrgUnitParameters
    {
    }

    public enum DesktopKind
    {
        SharedApp,
        PrivateApp,
        Private,
        Shared,
        Server
    }

    public enum AccessControlConnectionType
    {
        WithAccessGateway,
        WithoutAccessGateway
    }
}
