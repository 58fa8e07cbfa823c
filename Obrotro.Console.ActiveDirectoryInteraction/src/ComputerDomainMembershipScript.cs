/*
 * Reports whether the local computer is joined to a domain by calling the Windows
 * NetGetJoinInformation API and treating only a domain-name join status as membership.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    public sealed class ComputerDomainMembershipScript : CommonObject
    {
        public ComputerDomainMembershipScript(IUnityContainer container) : base(container, false)
        {
        }

        /// <summary>
        /// The result of NetApiBufferFree is ignored, as the suppression records. The name buffer
        /// is freed whenever one was returned. Membership needs both a zero error code and
        /// NetSetupDomainName, so any other join status gives false. Any exception is traced and
        /// also gives false.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Obrotro.Console.ActiveDirectoryInteraction.NativeMethods.NetApiBufferFree(System.IntPtr)")]
        public bool Run()
        {
            bool hasMembership;
            try
            {
                TraceMsg("Querying machine domain...");
                //Ref: http://msdn.microsoft.com/en-us/library/aa370623(VS.85).aspx
                NativeMethods.NetJoinStatus joinStatus;
                IntPtr joinName;
                int err = NativeMethods.NetGetJoinInformation(null, //Local computer
                     out joinName, out joinStatus);
                 // Free the allocated memory.
                if (joinName != IntPtr.Zero)
                    NativeMethods.NetApiBufferFree(joinName);
                hasMembership = ((err == 0) && (joinStatus == NativeMethods.NetJoinStatus.NetSetupDomainName));
            }
            catch (Exception ex)
            {
                TraceMsg("Failed to obtain computer domain. Assuming workgroup machine");
                TraceMsg("AD Error: {0}", ex);
                hasMembership = false;
            }

            TraceMsg("Does current machine have valid domain membership?");
            TraceMsg(hasMembership ? "Yes" : "No");
            
            return hasMembership;
        }
    }
}
