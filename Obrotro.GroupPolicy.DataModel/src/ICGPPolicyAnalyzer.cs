/*
 * COM-visible contract over policy documents passed as byte arrays: an access check against a
 * version selector and setting list, a difference report between two documents, and
 * culture-specific report formatting.
 */
using System.Runtime.InteropServices;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    [ComVisible(true), GuidAttribute("6709CB5E-CF70-4001-A9DB-A65021E30BFB")]
    public interface ICGPPolicyAnalyzer
    {
        bool AccessCheck(byte[] policyDocument, CGPDocumentType documentType, bool isXml, string versionSelector, string settingWhiteList);
        string CreateDifferenceReport(byte[] startDocument, byte[] endDocument, CGPDocumentType documentType, bool isXml);
        string FormatDifferenceReport(string cultureName, string report);
    }
}
