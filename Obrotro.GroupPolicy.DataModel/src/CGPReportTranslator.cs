#region

using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.XPath;
using Obrotro.GroupPolicy.DataModel.Reporting;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;

#endregion

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// Uses the T4 Generated Report Code to do the text translations.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D7436408-EDCF-4505-88E8-D3932B6BC212")]
    [ComVisible(true)]
    public class CGPReportTranslator : ICGPReportTranslator2, ICGPReportTranslator
    {
        #region ICGPReportTranslator2 Members

        #region ICGPReportTranslator Members

        /// <summary>
        /// Creates the GPO report.
        /// </summary>
        /// <param name="computer">The Computer IGPFDocument</param>
        /// <param name="user">The User IGPFDocument</param>
        public string CreateGpoReport(object computer, object user)
        {
            // Any failure is returned as the exception text in place of the report, so callers
            // across COM never see a thrown error and must not assume the result is valid markup.
            try
            {
                // The models must stay alive until the template has rendered; disposing them first
                // would leave TransformText reading released documents.
                using (GpoModel.CreateModels((IGPFDocument)computer, (IGPFDocument)user))
                {
                    var reportTemplate = new GpoReport();
                    // The template takes no arguments and reads the models set up by the using
                    // block above, so it must run inside that block.
                    string processedTemplate = reportTemplate.TransformText();

                    Trace.WriteLine("Processed template: " + reportTemplate.GetType().FullName);
                    // The full report text is sent to trace listeners, which can be large for big
                    // policy sets.
                    Trace.WriteLine(processedTemplate);

                    return processedTemplate;
                }
            }
            catch (Exception exception)
            {
                // The exception text, stack trace included, becomes the return value in place of
                // the report.
                return exception.ToString();
            }
        }

        /// <summary>
        /// Creates the RSOP report.
        /// </summary>
        /// <param name="computer">The Computer IGPFResultantSetOfPolicy</param>
        /// <param name="user">The User IGPFResultantSetOfPolicy</param>
        public string CreateRsopReport(object computer, object user)
        {
            // Failures come back as the exception text rather than being thrown across the COM
            // boundary.
            try
            {
                using (RsopModel.CreateModels((IGPFResultantSetOfPolicy)computer, (IGPFResultantSetOfPolicy)user))
                {
                    // This COM entry point renders the XML result template, not the HTML one.
                    var reportTemplate = new XmlResult();
                    string processedTemplate = reportTemplate.TransformText();

                    Trace.WriteLine("Processed template: " + reportTemplate.GetType().FullName);
                    Trace.WriteLine(processedTemplate);

                    return processedTemplate;
                }
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
        }

        #region Custom resultant set of policy rendering

        /// <summary>
        /// Creates the RSOP html report.
        /// </summary>
        /// <param name="rsopDocument">The RsopDocument.</param>
        /// <param name="phase">The active phase</param>
        public static string CreateRsopHtmlReport(IGPFResultantSetOfPolicy rsopDocument, Phase phase)
        {
            try
            {
                // Only the given phase is modelled, so the report covers just that side of the
                // resultant set.
                using (RsopModel.CreateModels(rsopDocument, phase))
                {
                    var reportTemplate = new HtmlResult();
                    string processedTemplate = reportTemplate.TransformText();

                    Trace.WriteLine("Processed template: " + reportTemplate.GetType().FullName);
                    Trace.WriteLine(processedTemplate);

                    return processedTemplate;
                }
            }
            catch (Exception exception)
            {
                // Callers cannot tell an error from a report except by inspecting the returned
                // text.
                return exception.ToString();
            }
        }

        /// <summary>
        /// Creates the RSOP XML report.
        /// </summary>
        /// <param name="rsopDocument">The RsopDocument.</param>
        /// <param name="phase">The active phase</param>
        public static string CreateRsopXmlReport(IGPFResultantSetOfPolicy rsopDocument, Phase phase)
        {
            try
            {
                // The models must outlive TransformText, which reads them rather than taking them
                // as arguments.
                using (RsopModel.CreateModels(rsopDocument, phase))
                {
                    var reportTemplate = new XmlResult();
                    string processedTemplate = reportTemplate.TransformText();

                    Trace.WriteLine("Processed template: " + reportTemplate.GetType().FullName);
                    Trace.WriteLine(processedTemplate);

                    return processedTemplate;
                }
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
        }

        /// <summary>
        /// Creates the RSOP policies only report.
        /// </summary>
        /// <param name="stream">The RSOP saved as a stream.</param>
        /// <param name="phase">The active phase</param>
        public static string[] CreateRsopPoliciesOnlyReport(System.IO.Stream stream, Phase phase)
        {
            // A null or empty stream yields an empty array instead of an attempt to load a
            // document.
            if (stream == null || stream.Length == 0)
            {
                return new string[0];
            }

            // Disposing the disposer releases the COM objects added to it, after the names have
            // been extracted.
            using (var disposer = new ComDisposer())
            {
                var wrapper = new ComStream(stream);
                IGPF api = disposer.Add<IGPF>(new GPFClass());
                IGPFResultantSetOfPolicy rsopDocument = disposer.Add<IGPFResultantSetOfPolicy>(api.CreateRsopDocument());
                // Only the requested phase is rendered below.
                rsopDocument.Load(wrapper, string.Empty, 352);
                // If rendering fails this string is exception text, and the parse below throws.
                string xml = CreateRsopXmlReport(rsopDocument, phase);
                XDocument doc = XDocument.Parse(xml);
                // The third cell of each table row holds the policy name; Distinct removes repeats
                // across rows.
                return doc.XPathSelectElements("//GPMCTable/tr/td[3]")
                    .Select(x => x.Value)
                    .Distinct()
                    .ToArray();

            }
        }

        #endregion

        #endregion

        #region This is the actual interface for this project

        /// <summary>
        /// Translates the GPO report report.
        /// </summary>
        /// <param name="report">The report.</param>
        public string TranslateGpoReport(string report)
        {
            return report;
        }

        /// <summary>
        /// Translates the RSOP Xml report.
        /// </summary>
        /// <param name="report">The report.</param>
        public string TranslateRsopReport(string report)
        {
            return report;
        }

        /// <summary>
        /// Translates the RSOP HTML report.
        /// </summary>
        /// <param name="report">The report.</param>
        public static string TranslateRsopHtmlReport(string report)
        {
            return report;
        }

        #endregion

        #endregion
    }
}
