/*
 * Exercises small interop and diagnostics helpers against plain managed objects: a COM IStream
 * view of a MemoryStream, the ComDisposer, log dumping, a read-only dictionary view, and the
 * Tracer's output through Trace listeners. Each test builds its own objects. Only the tracer test
 * touches shared state, the global listener list, and it removes its listener in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Obrotro.GroupPolicy.Utilities.Diagnostics;
using ScriptingLib;
using Xunit;

namespace Obrotro.GroupPolicy.Utilities.Tests
{
    public class InteropTests
    {
        [Fact]
        public void ComStreamReadsWritesSeeksAndSizesTheStream()
        {
            var memory = new MemoryStream();
            IStream stream = new ComStream(memory);
            // One unmanaged 8-byte cell takes each call's result. Write and Read report a 32-bit
            // count and Seek reports a 64-bit position, so the cell is read with ReadInt32 or
            // ReadInt64 to match.
            IntPtr count = Marshal.AllocHGlobal(8);
            try
            {
                stream.Write(new byte[] { 1, 2, 3 }, 3, count);
                Assert.Equal(3, Marshal.ReadInt32(count));
                // Origin 0 seeks from the start, so the new position reported is 1.
                stream.Seek(1, 0, count);
                Assert.Equal(1L, Marshal.ReadInt64(count));
                var buffer = new byte[4];
                // From position 1 only two of the three bytes remain, so 2 is reported and the
                // last two buffer bytes stay zero.
                stream.Read(buffer, 4, count);
                Assert.Equal(2, Marshal.ReadInt32(count));
                Assert.Equal(new byte[] { 2, 3, 0, 0 }, buffer);
                // The stream is now at its end and the count pointer is null; the call only has to
                // complete without failing.
                stream.Read(buffer, 1, IntPtr.Zero);
            }
            finally
            {
                Marshal.FreeHGlobal(count);
            }

            System.Runtime.InteropServices.ComTypes.STATSTG stat;
            // Flag 1 is STATFLAG_NONAME, which asks for the size without a name.
            stream.Stat(out stat, 1);
            Assert.Equal(3, stat.cbSize);
            stream.SetSize(0);
            Assert.Equal(0, memory.Length);
        }

        [Fact]
        public void ComDisposerHandsBackWhatItHoldsAndLeavesManagedObjectsAlone()
        {
            var items = new ArrayList { "a", "b" };
            using (var com = new ComDisposer())
            {
                // Add hands back its argument, null included, and accepts an ArrayList even though
                // that is not a COM object; Unwrap yields the items typed as strings.
                Assert.Null(com.Add<object>(null));
                Assert.Same(items, com.Add(items));
                Assert.Equal(new[] { "a", "b" }, com.Unwrap<string>(items).ToArray());
            }
        }

        [Fact]
        public void LogDumpIsTrueOnlyWhenEveryEntryIsInformation()
        {
            var log = new GPFLog();
            log.Add(GPFLogEntryType.GPFLOGENTRYTYPE_INFO, "loaded");
            // Dump is true when every entry is information, and also for a null log; a single
            // error entry makes it false even when information entries follow.
            Assert.True(Log.Dump(log, "Load"));
            Assert.True(Log.Dump(null, "Load"));

            log.Add(GPFLogEntryType.GPFLOGENTRYTYPE_ERROR, "missing", "parameter");
            log.Add(GPFLogEntryType.GPFLOGENTRYTYPE_INFO, "saved");
            Assert.False(Log.Dump(log, "Save"));
        }

        [Fact]
        public void ReadOnlyDictionaryWrapsWithoutCopyingAndRefusesChanges()
        {
            // The wrapper reads through to the case-insensitive inner dictionary. An entry added
            // after wrapping shows in Count and in lookups, and keys match in any case.
            var inner = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "sv", "P=XA" } };
            var dictionary = new ReadOnlyDictionary<string, string>(inner);
            IDictionary plain = dictionary;
            inner["Template.EditUI"] = "x";

            Assert.Equal("P=XA", dictionary["SV"]);
            Assert.Equal(2, dictionary.Count);
            // Through the non-generic interface, a missing key gives null rather than throwing.
            Assert.Null(plain["absent"]);
            Assert.Equal("x", plain["TEMPLATE.EDITUI"]);
            Assert.Throws<NotSupportedException>(() => ((IDictionary<string, string>)dictionary).Add("a", "b"));
            Assert.Throws<NotSupportedException>(() => plain.Remove("sv"));
            Assert.Empty(ReadOnlyDictionary<Type, IDictionary>.Empty);
        }

        [Fact]
        public void TracerWritesPlainTextAsIsAndFormatsArguments()
        {
            var listener = new StringTraceListener();
            Trace.Listeners.Add(listener);
            try
            {
                // Text without arguments is written as is, braces included. With arguments, both
                // printf-style %s and %d and composite {0} placeholders are filled, and each line
                // is prefixed with the tracer's name and the level.
                Tracer.Filters.Error("System.FormatException: {bad} text");
                Tracer.Provider.Info("%s count = %d", "name", 3);
                Tracer.Provider.Info("{0} = {1}", "a", 1);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            Assert.Equal(new[] { "Filters: Error: System.FormatException: {bad} text", "Provider: Info: name count = 3", "Provider: Info: a = 1" }, listener.Lines);
        }

        /// <summary>
        /// Records every Write and WriteLine message as its own entry, so the test can compare
        /// whole lines.
        /// </summary>
        private sealed class StringTraceListener : TraceListener
        {
            public readonly List<string> Lines = new List<string>();

            public override void Write(string message)
            {
                Lines.Add(message);
            }

            public override void WriteLine(string message)
            {
                Lines.Add(message);
            }
        }
    }
}
