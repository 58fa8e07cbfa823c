/*
 * Parses and rebuilds a session printer's comma-separated text form, validates it, and asks the
 * print server for its driver and location on demand. Setting Serialized splits the path from
 * name=value settings and hands each pair to PrinterSettings.ParseParameter. Reading Serialized
 * joins Path with PrinterSettings.ToString(). Model and Location share one Query call that fills
 * both fields with non-null values, so the first read of either one queries the server and later
 * reads reuse the result, even after a failure.
 */
using System;
using System.Runtime.Serialization;
using Obrotro.ICA.PrintingPolicies.Properties;

namespace Obrotro.ICA.PrintingPolicies
{
    /// <summary>
    /// One session printer: its path, "\\Host\Queue", and the settings to apply to it. Stored as
    /// the path followed by the settings, e.g. "\\Host\Queue,copies=2,collate=True".
    /// </summary>
    [DataContract(Name = "PI")]
    public class PrinterInfo
    {
        /// <summary>
        /// This field is set whenever Serialized is assigned, which the constructor does.
        /// </summary>
        private PrinterSettings _settings;
        private string _model;
        private string _location;

        public PrinterInfo(string serialized)
        {
            Serialized = serialized;
        }

        public string Path { get; private set; }

        public PrinterSettings Settings
        {
            get { return _settings; }
        }

        [DataMember(Name = "S")]
        public string Serialized
        {
            get
            {
                string settings = _settings.ToString();
                // With no settings, only the path is returned, for example "\\Host\Queue".
                return settings.Length == 0 ? Path : Path + "," + settings;
            }
            private set
            {
                // A null value is treated as empty, which gives an empty path and no settings. For
                // example, "\\Host\Queue, copies = 2" gives the path "\\Host\Queue" and the pair
                // "copies"/" 2".
                var parts = (value ?? string.Empty).Split(',');
                Path = parts[0].Trim();
                _settings = new PrinterSettings();
                for (int i = 1; i < parts.Length; i++)
                {
                    int equals = parts[i].IndexOf('=');
                    // Parts with no '=', or with '=' as their first character, are skipped.
                    if (equals > 0)
                    {
                        // Only the name is trimmed. Everything after the first '=' is passed on,
                        // so "a=b=c" yields the value "b=c".
                        _settings.ParseParameter(parts[i].Substring(0, equals).Trim(), parts[i].Substring(equals + 1));
                    }
                }
            }
        }

        /// <summary>
        /// The printer's driver, as the print server reports it.
        /// </summary>
        public string Model
        {
            get
            {
                // Null means the server has not been queried yet.
                if (_model == null)
                {
                    Query();
                }
                return _model;
            }
        }

        public string Location
        {
            get
            {
                if (_location == null)
                {
                    Query();
                }
                return _location;
            }
        }

        /// <summary>
        /// The path must be a UNC path to one share, and a paper size a known one.
        /// </summary>
        internal void Validate()
        {
            try
            {
                var uri = new Uri(Path);
                // "\\Host\Queue" has the segments "/" and "Queue", which passes. "\\Host" has one
                // segment and "\\Host\Q\X" has three, so both fail.
                if (!uri.IsUnc || uri.Segments.Length != 2)
                {
                    throw new InvalidOperationException(Strings.ErrorUNCPath(Path));
                }
            }
            catch (UriFormatException ex)
            {
                // A path that is not a valid URI is reported with the same exception type and
                // message as a non-UNC path.
                throw new InvalidOperationException(Strings.ErrorUNCPath(Path), ex);
            }

            // The paper size is checked only when it is overridden and not Custom. It must be a
            // key of Printers.PrinterPaperSizes.
            if (_settings.OverridePaperSize && _settings.PaperSize != PrintPaperSize.Custom && !Printers.PrinterPaperSizes.ContainsKey(_settings.PaperSize))
            {
                throw new InvalidOperationException(Strings.ErrorPaperSizeInvalid(((int)_settings.PaperSize).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        private void Query()
        {
            try
            {
                // The path is split at the last backslash, so "\\Host\Queue" gives the server
                // "\\Host" and the queue "Queue".
                int split = Path.LastIndexOf('\\');
                using (var server = new System.Printing.PrintServer(Path.Substring(0, split)))
                using (var queue = server.GetPrintQueue(Path.Substring(split + 1)))
                {
                    _model = queue.QueueDriver.Name;
                    _location = queue.Location;
                }
            }
            catch (Exception)
            {
                // Any failure, including a path with no backslash, turns Model into the failure
                // message and Location into an empty string. Neither is null, so the server is not
                // queried again.
                _model = Strings.PrinterQueryFailed(Path);
                _location = string.Empty;
            }
        }
    }
}
