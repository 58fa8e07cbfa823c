/*
 * Writes the entries of a scripting-library log to Trace and reports whether every entry was
 * informational.
 */
using System;
using System.Diagnostics;
using ScriptingLib;

namespace Obrotro.GroupPolicy.Utilities
{
    public static class Log
    {
        public static bool Dump(IGPFLog log, string methodName)
        {
            if (log == null)
            {
                // A missing log counts as success, as does a log with no entries.
                return true;
            }

            bool success = true;
            using (ComDisposer disposer = new ComDisposer())
            {
                IGPFLogEntry entry;
                foreach (IGPFLogEntry iterator in disposer.Unwrap<IGPFLogEntry>(log.Descendants))
                {
                    entry = iterator;
                    string s = methodName + ": " + entry.Message + ":" + entry.Description;
                    Trace.WriteLine(s);
                    // Once a non-INFO entry is seen, success stays false, but later entries are
                    // still traced.
                    success = success && entry.Type == GPFLogEntryType.GPFLOGENTRYTYPE_INFO;
                }
            }
            return success;
        }

        public static void Dump(Exception e)
        {
            Trace.WriteLine(e);
        }
    }
}
