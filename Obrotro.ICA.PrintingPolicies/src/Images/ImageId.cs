/*
 * Lists two icon images, each bound to an embedded .ico resource through its attribute.
 */
using System.Windows;

using Obrotro.Console.Common.IconConverter;

namespace Obrotro.ICA.PrintingPolicies.Images
{
    public enum ImageId
    {
        [EmbeddedResource("001_EditPrinter_Combo_Vista.ico")]
        Modified,

        [EmbeddedResource("001_PrinterInfo_Combo_Vista.ico")]
        Unmodified
    }
}
