/*
 * Lists the modes a caller can choose between when converting icons.
 */
namespace Obrotro.Console.Common.IconConverter
{
    public enum ConversionMode
    {
        Exact,
        SameResolutionLowerColorDepth,
        Closest,
        Resize,
        ExplorerMode
    }
}
