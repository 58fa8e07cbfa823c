// Namespaces that the policy assemblies import but take nothing from. Another assembly sees a
// namespace only through a type in it, so each holds one internal placeholder type.
namespace Obrotro.GroupPolicy.Utilities.Schema
{
    internal static class NamespaceDoc
    {
    }
}

namespace Obrotro.GroupPolicy.Utilities.Validation
{
    internal static class NamespaceDoc
    {
    }
}

namespace Obrotro.GroupPolicy.Utilities.Metadata
{
    internal static class NamespaceDoc
    {
    }
}

namespace Obrotro.GroupPolicy.Utilities.SupportTypes
{
    internal static class NamespaceDoc
    {
    }
}

namespace Obrotro.GroupPolicy.Utilities.ADMX
{
    internal static class NamespaceDoc
    {
    }
}

namespace Obrotro.GroupPolicy.Utilities.Filters
{
    internal static class NamespaceDoc
    {
    }
}

namespace Obrotro.GroupPolicy.Utilities.Extensions
{
    internal static class NamespaceDoc
    {
    }
}

// Imported by Log.cs for code-analysis attributes it no longer carries.
namespace Obrotro.Diagnostics.CodeAnalysis
{
}
