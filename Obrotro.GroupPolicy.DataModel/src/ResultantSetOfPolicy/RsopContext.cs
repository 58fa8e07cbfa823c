using System.Security.Principal;

namespace Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy
{
    /// <summary>
    /// RSoP request context.
    /// </summary>
    public class RsopContext
    {
        // Note: Additional parameters (compared to native CseContext structure)
        // for passing a managed user and machine identities and security groups.

        /// <summary>
        /// Format of the RSoP request.
        /// </summary>
        public RsopFormat Format { get; set; }

        /// <summary>
        /// Flag indicating whether a domain controller can be contacted.
        /// </summary>
        public bool CanAccessDomain { get; set; }

        /// <summary>
        /// Domain controller name.
        /// </summary>
        public string DomainControllerName { get; set; }

        /// <summary>
        /// Computer identity as security identifier.
        /// </summary>
        public IdentityReference ComputerIdentity { get; set; }

        /// <summary>
        /// Computer SOM path string.
        /// </summary>
        public string ComputerSom { get; set; }

        /// <summary>
        /// Computer security groups.
        /// </summary>
        public string[] ComputerSecurityGroups { get; set; }

        /// <summary>
        /// Computer GPO filters.
        /// </summary>
        public string[] ComputerGpoFilters { get; set; }

        /// <summary>
        /// User identity as security identifier.
        /// </summary>
        public IdentityReference UserIdentity { get; set; }

        /// <summary>
        /// User SOM path string.
        /// </summary>
        public string UserSom { get; set; }

        /// <summary>
        /// User security groups.
        /// </summary>
        public string[] UserSecurityGroups { get; set; }
        
        /// <summary>
        /// User GPO filters.
        /// </summary>
        public string[] UserGpoFilters { get; set; }

        /// <summary>
        /// Active directory site name.
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// TRUE if the assumption should be that nothing is filtered.
        /// </summary>
        public bool NoGpoFilter { get; set; }

        /// <summary>
        /// TRUE if all CSEs should be ignored.
        /// </summary>
        public bool NoCseInvoke { get; set; }

        /// <summary>
        /// TRUE if link speed should be assumed to be slow.
        /// </summary>
        public bool AssumeSlowLink { get; set; }

        /// <summary>
        /// TRUE if loopback mode is to be used (merge).
        /// </summary>
        public bool LoopbackMerge { get; set; }

        /// <summary>
        /// TRUE if loopback mode is to be used (replace).
        /// </summary>
        public bool LoopbackReplace { get; set; }

        /// <summary>
        /// TRUE if the WMI filters should all be assumed TRUE.
        /// </summary>
        public bool AssumeUserWqlFilterTrue { get; set; }

        /// <summary>
        /// TRUE if the WMI filters should all be assumed TRUE.
        /// </summary>
        public bool AssumeComputerWqlFilterTrue { get; set; }
    }
}
