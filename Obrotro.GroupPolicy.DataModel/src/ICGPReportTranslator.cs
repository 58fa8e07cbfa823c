/*
 * COM-visible contract that takes either a GPO report or an RSoP report as a string and returns a
 * translated string.
 */
using System.Runtime.InteropServices;

using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.ResultantSetOfPolicy;

using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    [ComVisible(true), GuidAttribute("6F62AAD9-0B80-4d1b-BC7B-6494BAEE1FE5")]
    public interface ICGPReportTranslator
    {
        string TranslateGpoReport(string report);
        string TranslateRsopReport(string report);
    }
}
