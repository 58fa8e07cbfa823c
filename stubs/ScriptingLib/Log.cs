// Stand-in for the native policy engine's log objects (ScriptingLib): a log is a list of entries,
// each with a message, a description and a type; an engine call that finds problems adds non-INFO entries.
using System.Collections;
using System.Collections.Generic;

namespace ScriptingLib
{
    public enum GPFLogEntryType
    {
        GPFLOGENTRYTYPE_INFO,
        GPFLOGENTRYTYPE_WARNING,
        GPFLOGENTRYTYPE_ERROR
    }

    public interface IGPFLogEntry
    {
        string Message { get; }
        string Description { get; }
        GPFLogEntryType Type { get; }
    }

    public interface IGPFLog
    {
        IEnumerable Descendants { get; }
    }

    public class GPFLogEntry : IGPFLogEntry
    {
        public GPFLogEntry(GPFLogEntryType type, string message, string description)
        {
            Type = type;
            Message = message;
            Description = description;
        }

        public string Message { get; }
        public string Description { get; }
        public GPFLogEntryType Type { get; }
    }

    public class GPFLog : IGPFLog
    {
        private readonly List<IGPFLogEntry> _entries = new List<IGPFLogEntry>();

        public IEnumerable Descendants => _entries;

        public void Add(GPFLogEntryType type, string message, string description = "")
            => _entries.Add(new GPFLogEntry(type, message, description));

        public void Error(string message, string description = "")
            => Add(GPFLogEntryType.GPFLOGENTRYTYPE_ERROR, message, description);
    }
}
