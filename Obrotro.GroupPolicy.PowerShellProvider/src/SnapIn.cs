using System.ComponentModel;
using System.Management.Automation;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    /// <summary>
    /// The RunInstaller attribute is required to tell PowerShell that our assembly
    /// is a PowerShell snap-in.  Note that we expect the user to specify the
    /// Obrotro.Common.GroupPolicy snap-in explicitly.
    /// </summary>
    [RunInstaller(true)]
    public class SnapIn : PSSnapIn
    {
        /// <inheritdoc />
        public override string Description
        {
            // Shown to users when they list registered snap-ins; changing it has no effect on
            // loading.
            get { return "Obrotro Group Policy Provider"; }
        }

        /// <inheritdoc />
        public override string Name
        {
            // PowerShell registers the snap-in under this name, so renaming it changes what users
            // must pass to Add-PSSnapin and breaks existing scripts that load it.
            get { return "Obrotro.Common.GroupPolicy"; }
        }

        /// <inheritdoc />
        public override string Vendor
        {
            get { return "Obrotro Systems, Inc."; }
        }
    }
}
