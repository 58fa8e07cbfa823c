// Stands in for System.Management.Automation.PSSnapIn, which PowerShellStandard.Library 5.1.1 lacks: the members
// SnapIn.cs overrides. Nothing registers snap-ins here; the provider loads as a module (Import-Module).
namespace System.Management.Automation
{
    public abstract class PSSnapIn
    {
        public abstract string Name { get; }

        public abstract string Vendor { get; }

        public abstract string Description { get; }
    }
}
