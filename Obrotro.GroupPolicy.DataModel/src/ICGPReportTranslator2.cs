/*
 * Extends the report translator over COM with methods that build GPO and RSoP reports from
 * computer and user objects passed as IUnknown pointers.
 */
using System.Runtime.InteropServices;

namespace Obrotro.GroupPolicy.DataModel
{
    [ComVisible(true), GuidAttribute("FF83A84A-D557-4284-9DCF-1ABC40A9BDA7")]
    public interface ICGPReportTranslator2 : ICGPReportTranslator
    {
        string CreateGpoReport([MarshalAs(UnmanagedType.IUnknown)] object computer, [MarshalAs(UnmanagedType.IUnknown)] object user);
        string CreateRsopReport([MarshalAs(UnmanagedType.IUnknown)] object computer, [MarshalAs(UnmanagedType.IUnknown)] object user);
    }
}
