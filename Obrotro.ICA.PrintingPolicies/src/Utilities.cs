// Imported by Defaults.cs and OptimizationDefaultsEditViewModel.cs, which take nothing from it. The
// namespace exists only through a type in it.
namespace Obrotro.ICA.PrintingPolicies.Utilities
{
    internal static class NamespaceDoc
    {
    }
}
