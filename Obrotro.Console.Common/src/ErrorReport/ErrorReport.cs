/*
 * Collects anonymous diagnostic data about a failure, serializes it as an ErrorDump XML document
 * and posts it to a fixed reporting endpoint, returning a help URL for the user. The constructor
 * reads the component name and version from the IComponentInfo that
 * CommonInitialization.Initialize registers, so that call must come first. Callers fill the
 * ErrorData dictionary through AddException, AddStackTrace and AddAssemblyInformation.
 * GetErrorDump copies the dictionary only when the report is serialized, so later additions appear
 * in later reports. Submission honours a machine-wide registry opt-out and falls back to a locally
 * built URL when the network or parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using Microsoft.Win32;
using Microsoft.Practices.Unity;

using System.Net;

namespace Obrotro.Console.Common.ErrorReport
{
    public class ErrorReport
    {
        /// <summary>
        /// IsErrorReportingEnabled reads the Disable value under this LocalMachine key; a nonzero
        /// Disable turns reporting off.
        /// </summary>
        const string ErrorReportingRegistryPath = @"Software\Obrotro\OnlineErrorReporting";
        const string DisableValue = "Disable";

        private static readonly Uri PostUri = new Uri("https://support-reports.example/desktop_studio/err_report/");

        public ErrorReport(IUnityContainer container, string errorId)
        {
            var componentInfo = container.Resolve<IComponentInfo>();
            
            this.Component = componentInfo.ComponentName;
            this.Version = componentInfo.Version;
            this.ErrorId = errorId;
            this.ErrorData = new Dictionary<string, string>();
        }
        
        public string Component { get; private set; }

        public string Version { get; private set; }

        public string ErrorId { get; private set; }

        /// <summary>
        /// Each key becomes an ErrorData name attribute and its value becomes that element's single
        /// text entry.
        /// </summary>
        public IDictionary<string, string> ErrorData { get; private set; }

        private byte[] GetReportBytes()
        {
            var dump = this.GetErrorDump();

            var serializer = new XmlSerializer(dump.GetType());

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The writer is disposed before ToArray so its buffered bytes are flushed into the
                // stream; MemoryStream.ToArray still works after the stream is closed.
                using (StreamWriter streamWriter = new StreamWriter(memoryStream, Encoding.UTF8))
                {
                    serializer.Serialize(streamWriter, dump);
                }

                return memoryStream.ToArray();
            }
        }

        public string GetReportText()
        {
            return Encoding.UTF8.GetString(this.GetReportBytes());
        }

        private ErrorDump GetErrorDump()
        {
            var dump = new ErrorDump
                           {
                               errorId = this.ErrorId,
                               component = this.Component,
                               version = this.Version,
                               ErrorData = this.ErrorData.Select(
                                   x => new ErrorData
                                            {
                                                name = x.Key,
                                                Text = new[] { x.Value } 
                                            }).ToArray()
                           };

            return dump;
        }

        public void AddException(Exception triggeringException)
        {
            // This key holds only type names and stack traces from GetCleanExceptionDetails, and
            // calling AddException again replaces it.
            this.ErrorData["exception"] = GetCleanExceptionDetails(triggeringException);

            // Add exceptions
            var causingException = triggeringException;
            // Walks from the outer exception inward through InnerException and adds each level's
            // anonymous details.
            while (causingException != null)
            {
                // Get the custom metadata from the exception
                var exceptionDetails = ExceptionHelper.GetExceptionAnonymousDetails(causingException);

                foreach (var exceptionDetail in exceptionDetails)
                {
                    string dataName = exceptionDetail.Key;
                    string data = exceptionDetail.Value;

                    // Ensure the name is unique - if we have the same piece of metadata at
                    // multiple points in the nested exceptions, we don't want to overwrite the data 
                    string uniqueName = dataName;
                    int count = 1;
                    while (this.ErrorData.ContainsKey(uniqueName))
                    {
                        uniqueName = dataName + count;
                        count++;
                    }

                    this.ErrorData[uniqueName] = data;
                }

                causingException = causingException.InnerException;
            }
        }

        public void AddStackTrace(StackTrace stackTrace)
        {
            // A second call overwrites the previous trace.
            this.ErrorData["stacktrace"] = stackTrace.ToString();
        }

        public void AddAssemblyInformation()
        {
            // Lists the full name of every assembly loaded in the current AppDomain, one per line.
            var loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            var modules = new StringBuilder();
            foreach (var loadedAssembly in loadedAssemblies)
            {
                modules.AppendLine(loadedAssembly.FullName);
            }

            this.ErrorData["modules"] = modules.ToString();
        }

        public string SubmitErrorReport()
        {
            // When reporting is disabled this throws instead of returning the fallback URL, so
            // nothing is sent.
            if (!IsErrorReportingEnabled())
            {
                throw new InvalidOperationException("Error reporting is disabled");
            }

            try
            {
                var request = WebRequest.Create(PostUri);
                request.Method = "POST";
                request.ContentType = "application/xml";

                var reportBytes = this.GetReportBytes();
                // ContentLength is set from the same byte array that is written to the request
                // stream below.
                request.ContentLength = reportBytes.Length;
                
                var stream = request.GetRequestStream();
                stream.Write(reportBytes, 0, reportBytes.Length);
                stream.Close();

                var response = request.GetResponse();

                var responseStream = response.GetResponseStream();

                if (responseStream != null)
                {
                    var responseDeserializer = new XmlSerializer(typeof(ErrorResponse));

                    var userHelpResponse = (ErrorResponse)responseDeserializer.Deserialize(responseStream);

                    var userHelpUrl = userHelpResponse.SupportUrl;

                    // The server's SupportUrl is returned only when it is an absolute http or
                    // https URL; anything else falls through to the built URL.
                    if (UrlIsValid(userHelpUrl))
                    {
                        return userHelpUrl;
                    }
                }
            }
            catch (Exception ex)
            {
                //we need to silently swallow errors like a trooper
                Log.TraceErr("Error submitting error request: {0}", ex.ToString());
            }

            // Reached when the response has no stream, the server URL fails UrlIsValid, or any
            // step above threw. The URL is built locally from the report's id, version and
            // component.
            return FormatGetUrl(this.ErrorId, this.Version, this.Component);
        }

        private static bool UrlIsValid(string urlAsString)
        {
            if (string.IsNullOrEmpty(urlAsString))
            {
                return false;
            }

            if (!Uri.IsWellFormedUriString(urlAsString, UriKind.Absolute))
            {
                return false;
            }

            var uri = new Uri(urlAsString);

            // Rejects schemes such as file or ftp, which IsWellFormedUriString accepts.
            if (!string.Equals(uri.Scheme, "http", StringComparison.Ordinal) &&
                !string.Equals(uri.Scheme, "https", StringComparison.Ordinal))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets exception details with just modules, and call stack (no exception messages or other info)
        /// </summary>
        /// <param name="ex">Exception to serialize.</param>
        /// <returns>exception details.</returns>
        private static string GetCleanExceptionDetails(Exception ex)
        {
            bool isInitialException = true;

            // Exeption messages can contain too much info, even if we ask user to anonymize it
            var exSerialized = new StringBuilder();
            while (ex != null)
            {
                // Only each level's type name and stack trace are written, never its Message. The
                // outermost level is labelled Exception and each nested level Inner Exception.
                exSerialized.Append(isInitialException ? "Exception: " : "Inner Exception: ");
                exSerialized.AppendLine(ex.GetType().FullName);
                exSerialized.Append(new StackTrace(ex).ToString());
                isInitialException = false;

                ex = ex.InnerException;
            }

            return exSerialized.ToString();
        }

        /// <summary>
        /// We can't read this from application config files or informational section. 
        /// Path may not be around when application stripped off config file info.
        /// </summary>
        /// <returns>true is user wishes error reporting.</returns>
        public static bool IsErrorReportingEnabled()
        {
            // Opens the 64-bit registry view of LocalMachine.
            using (var regKey = RegistryUtilities.OpenSubKey(Registry.LocalMachine, RegistryView.Registry64, ErrorReportingRegistryPath))
            {
                if (regKey != null)
                {
                    object val = regKey.GetValue(DisableValue);
                    // A DWORD value comes back as an int: Disable=0 keeps reporting on and
                    // Disable=1 turns it off. A value of any other type, such as a string, also
                    // turns it off; a missing key or value leaves it on.
                    var iVal = val as int?;
                    if (iVal != null)
                    {
                        return iVal == 0;
                    }

                    if (val != null)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private static string FormatGetUrl(string errorId, string version, string component)
        {
            // Formatted with the invariant culture, so the result does not depend on the user's
            // locale settings.
            return string.Format(CultureInfo.InvariantCulture,
                "https://support-reports.example/desktop_studio/err_report/?errorId={0}&version={1}&component={2}", errorId,
                version, component);
        }
    }
}
