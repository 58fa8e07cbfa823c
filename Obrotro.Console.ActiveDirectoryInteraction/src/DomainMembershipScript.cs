/*
 * Reports whether the current user belongs to a domain by checking that the user's current domain
 * can be resolved through System.DirectoryServices.ActiveDirectory.
 */
using System;
using System.DirectoryServices.ActiveDirectory;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    public sealed class DomainMembershipScript : CommonObject
    {
        public DomainMembershipScript(IUnityContainer container) : base(container, false)
        {
        }

        /// <summary>
        /// Membership is inferred purely from Domain.GetCurrentDomain succeeding. The returned name
        /// is only traced, and any exception is traced and yields false.
        /// </summary>
        public bool Run()
        {
            bool hasMembership;
            try
            {
                TraceMsg("User Domain Name: {0}", Environment.UserDomainName);
                TraceMsg("User Name: {0}", Environment.UserName);
                TraceMsg("Machine Name: {0}", Environment.MachineName);

                TraceMsg("Querying user domain...");
                string domain = Domain.GetCurrentDomain().Name;
                TraceMsg("Current User Domain : {0}", domain);
                
                hasMembership = true;
            }
            catch(Exception ex)
            {
                TraceMsg("Failed to obtain user domain. Assuming non domain user");
                TraceMsg("AD Error: {0}", ex);
                hasMembership = false;
            }

            TraceMsg("Does current user have valid domain membership?");
            TraceMsg(hasMembership ? "Yes" : "No");

            return hasMembership;
        }
    }
}
