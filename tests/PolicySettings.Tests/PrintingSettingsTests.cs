/*
 * Tests the printing policy settings. DefaultClientPrinter parses its value into an option or a
 * UNC share, and PrinterAssignments loads the stored XML and produces engine rows. It also covers
 * validating and copying single assignments, and PrinterInfo reading and writing session printer
 * settings text. Expected messages and summaries come from the settings' own text resources
 * through Text, so the tests check which resource and arguments are used rather than the wording.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obrotro.ICA.PrintingPolicies;
using Xunit;

namespace PolicySettings.Tests
{
    /// <summary>
    /// The printing settings: the default client printer, printer assignments as the data model
    /// stores them (DataContract XML and engine rows), and session printer settings text.
    /// </summary>
    public class PrintingSettingsTests
    {
        /// <summary>
        /// Four assignments as stored: client default with a session printer for an IP range and a
        /// client name; do-not-adjust for every client; a session printer only; client default only.
        /// </summary>
        private const string Stored = @"<ArrayOfA xmlns=""http://schemas.datacontract.org/2004/07/Obrotro.ICA.PrintingPolicies"">" +
            @"<A><DP>ClientDefault</DP><F>10.0.0.1-10.0.0.9;client1</F><PIs><PI><S>\\srv\p,copies=2,collate=False</S></PI></PIs></A>" +
            @"<A><DP>DoNotAdjust</DP><F></F><PIs /></A>" +
            @"<A><DP></DP><F>client2</F><PIs><PI><S>\\srv\r</S></PI></PIs></A>" +
            @"<A><DP>clientdefault</DP><F>10.1.0.0/16</F><PIs /></A>" +
            "</ArrayOfA>";

        /// <summary>
        /// Looks up the resource by key on the PrinterAssignments type and fills its placeholders
        /// with the arguments.
        /// </summary>
        private static string Text(string key, params object[] args)
        {
            return string.Format(Setting.Text(typeof(PrinterAssignments), key), args);
        }

        private static PrinterAssignments Load()
        {
            // The setting is enabled before loading, since a not-configured one holds no
            // assignments.
            var setting = new PrinterAssignments { State = StateDefault.Enabled };
            setting.SetSerializedXml(Stored);
            return setting;
        }

        /// <summary>
        /// Option keywords are read in any case. An empty value gives SpecificPrinter with the
        /// earlier share, and NotConfigured keeps that share as well. Only a server with one share
        /// name passes: a server alone, a deeper path, a drive path and a bare name are rejected.
        /// </summary>
        [Theory]
        [InlineData("", DefaultPrinterOption.SpecificPrinter, @"\\srv\q")]
        [InlineData("notconfigured", DefaultPrinterOption.NotConfigured, @"\\srv\q")]
        [InlineData("ClientDefault", DefaultPrinterOption.ClientDefault, "")]
        [InlineData("doNotAdjust", DefaultPrinterOption.DoNotAdjust, "")]
        [InlineData(@"\\srv\p", DefaultPrinterOption.SpecificPrinter, @"\\srv\p")]
        [InlineData(@"\\srv", null, null)]
        [InlineData(@"\\srv\p\x", null, null)]
        [InlineData(@"c:\p", null, null)]
        [InlineData("printer", null, null)]
        public void TheDefaultClientPrinterIsAnOptionOrOneUncShare(string value, DefaultPrinterOption? option, string printer)
        {
            // A new setting starts at ClientDefault; seeding a share lets each case show what
            // survives the new value.
            var setting = new DefaultClientPrinter();
            Assert.Equal(DefaultPrinterOption.ClientDefault, setting.DefaultPrinterOption);
            setting.Value = @"\\srv\q";

            if (option.HasValue)
            {
                setting.Value = value;
                Assert.Equal(option.Value, setting.DefaultPrinterOption);
                Assert.Equal(printer, setting.SpecificDefaultPrinter);
            }
            else
            {
                // A rejected value leaves Value as it was, and the message names the rejected
                // value.
                var e = Assert.Throws<InvalidOperationException>(() => setting.Value = value);
                Assert.Equal(Text("ErrorUNCPath", value), e.Message);
                Assert.Equal(@"\\srv\q", setting.Value);
            }
        }

        [Fact]
        public void TheDefaultClientPrinterSummarisesItsOption()
        {
            // Option keywords in any case turn into their resource text, while a share is shown as
            // written.
            Assert.Equal(Text("SetDefaultPrinterToClientsMainPrinter"), DefaultClientPrinter.FormatValue("clientdefault"));
            Assert.Equal(Text("DoNotAdjustDefaultPrinter"), DefaultClientPrinter.FormatValue("DoNotAdjust"));
            Assert.Equal(@"\\srv\p", DefaultClientPrinter.FormatValue(@"\\srv\p"));
        }

        [Fact]
        public void PrinterAssignmentsAreStoredAsXmlAndAsEngineRows()
        {
            var setting = Load();

            Assert.Equal(Text("PrinterAssignmentsFormattedValue", 4, 3, 2), setting.GetFormattedValue());

            string xml = setting.GetSerializedXml();
            var copy = new PrinterAssignments();
            copy.SetSerializedXml(xml);
            // Loading the XML into a fresh setting and writing it again must give the same XML,
            // and the first assignment keeps its element order and text.
            Assert.Equal(xml, copy.GetSerializedXml());
            Assert.Contains(@"<A><DP>ClientDefault</DP><F>10.0.0.1-10.0.0.9;client1</F><PIs><PI><S>\\srv\p,copies=2,collate=False</S></PI></PIs></A>", xml);

            // Per filter one row for the default printer and one for the session printers; no
            // filter means every client ("*").
            var rows = setting.SerializeRows().ToList();
            // Rows are left out where an assignment has nothing to write. Traced: the first
            // assignment has an option and a printer for two filters, giving rows 0 to 3. The
            // DoNotAdjust one has no filter and no printers, so row 4 is a single default printer
            // row for *. The third has no option, so row 5 is only its session printers, and the
            // last gives row 6. That makes seven rows, not ten.
            Assert.Equal(new[] { "DefaultClientPrinter", "SessionPrinters", "DefaultClientPrinter", "SessionPrinters", "DefaultClientPrinter", "SessionPrinters", "DefaultClientPrinter" },
                rows.Select(r => (string)r["RegistryName"]));

            var first = rows[0];
            Assert.Equal("SetValue", first["RegistryOperation"]);
            Assert.Equal("String", first["RegistryType"]);
            // A String value is the UTF-16 bytes with no terminator.
            Assert.Equal(Encoding.Unicode.GetBytes("ClientDefault"), first["RegistryValue"]);
            Assert.Equal(new byte[] { 10, 0, 0, 1 }, first["ClientIpStart"]);
            Assert.Equal(new byte[] { 10, 0, 0, 9 }, first["ClientIpEnd"]);
            // An IP filter row carries the range bytes and no ClientName, while a name filter row
            // carries the name and no range.
            Assert.False(first.ContainsKey("ClientName"));

            var printers = rows[3];
            Assert.Equal("AppendList", printers["RegistryOperation"]);
            Assert.Equal("MultiString", printers["RegistryType"]);
            // A MultiString value ends with two UTF-16 nulls, one closing the single printer
            // string and one closing the list.
            Assert.Equal(Encoding.Unicode.GetBytes(@"\\srv\p,copies=2,collate=False" + "\0\0"), printers["RegistryValue"]);
            Assert.Equal("client1", printers["ClientName"]);
            Assert.False(printers.ContainsKey("ClientIpStart"));

            Assert.Equal("*", rows[4]["ClientName"]);
            // The /16 filter keeps 10.1 and fills the rest, so its range ends at 10.1.255.255.
            Assert.Equal(new byte[] { 10, 1, 255, 255 }, rows[6]["ClientIpEnd"]);
        }

        [Fact]
        public void AnAssignmentKeepsOnlyValidFiltersAndDefaultPrinters()
        {
            // Assignment 2 is the client2 one, stored with an empty default printer, which reads
            // as NotConfigured.
            var assignment = Load().Assignments[2];

            // A bad filter is refused with the resource message, and the filter list is left
            // unchanged.
            var e = Assert.Throws<InvalidOperationException>(() => assignment.Filters.Add("bad name!"));
            Assert.Equal(Text("ErrorInvalidFilter", "bad name!"), e.Message);
            Assert.Equal(new[] { "client2" }, assignment.Filters);

            // Choosing SpecificPrinter while no share is set is ignored; setting a valid share
            // switches the option instead.
            assignment.DefaultPrinterOption = DefaultPrinterOption.SpecificPrinter;
            Assert.Equal(DefaultPrinterOption.NotConfigured, assignment.DefaultPrinterOption);

            e = Assert.Throws<InvalidOperationException>(() => assignment.SpecificDefaultPrinter = @"\\srv");
            Assert.Equal(Text("ErrorUNCPath", @"\\srv"), e.Message);
            assignment.SpecificDefaultPrinter = @"\\srv\q";
            Assert.Equal(DefaultPrinterOption.SpecificPrinter, assignment.DefaultPrinterOption);
        }

        [Fact]
        public void NewItemCopiesAnAssignmentAndRejectsOtherValues()
        {
            var setting = Load();
            var source = setting.Assignments[0];

            // Given an assignment, CreateNewItem returns a deep copy: a new assignment with equal
            // filters and option, and new PrinterInfo objects with the same text. The property
            // name matches in any case. A value of another type throws, and Filters with no value
            // returns null.
            var copy = (PrinterAssignment)setting.CreateNewItem("assignments", "copy", null, source, null);
            Assert.NotSame(source, copy);
            Assert.Equal(source.Filters, copy.Filters);
            Assert.Equal(DefaultPrinterOption.ClientDefault, copy.DefaultPrinterOption);
            Assert.NotSame(source.SessionPrinters[0], copy.SessionPrinters[0]);
            Assert.Equal(source.SessionPrinters[0].Serialized, copy.SessionPrinters[0].Serialized);

            var e = Assert.Throws<ArgumentException>(() => setting.CreateNewItem("Assignments", "x", null, @"\\srv\p", null));
            Assert.Equal(Text("ErrorValueParameterInvalidType"), e.Message);
            Assert.Null(setting.CreateNewItem("Filters", "x", null, null, null));
        }

        [Fact]
        public void NotConfiguredPrinterAssignmentsHoldNoAssignments()
        {
            var setting = Load();

            // Switching to NotConfigured empties both the assignments and the summary.
            setting.State = StateDefault.NotConfigured;

            Assert.Empty(setting.Assignments);
            Assert.Equal(string.Empty, setting.GetFormattedValue());
        }

        [Theory]
        [InlineData(@"\\srv\p")]
        [InlineData(@"\\srv\p,copies=2,collate=False,scale=90,color=1,printQuality=-4,orientation=landscape,duplex=2,paperSize=256,width=100,height=150,formName=,trueTypeOption=3")]
        [InlineData(@"\\srv\p,printQuality=300,yResolution=600,orientation=portrait,paperSize=9,formName=")]
        public void SessionPrinterSettingsReadBackAsWritten(string serialized)
        {
            // The text must come back exactly, key order and empty formName included; a negative
            // printQuality is accepted here, while the keys tested below reject -1.
            Assert.Equal(serialized, new PrinterInfo(serialized).Serialized);
        }

        [Fact]
        public void AFormNameOfAStandardSizeIsWrittenWithThatSizeAndKept()
        {
            // A form name that matches a standard size in any case gains the paperSize the test
            // expects for A4, 9, and is written in the table's spelling. Settings keeps the text
            // as given, and reading Serialized twice must give the same text.
            string a4 = Printers.PrinterPaperSizes[PrintPaperSize.A4];
            var printer = new PrinterInfo(@"\\srv\p,formName=" + a4.ToUpperInvariant());

            Assert.Equal(@"\\srv\p,paperSize=9,formName=" + a4, printer.Serialized);
            Assert.Equal(@"\\srv\p,paperSize=9,formName=" + a4, printer.Serialized);
            Assert.True(printer.Settings.OverrideFormName);
            Assert.Equal(a4.ToUpperInvariant(), printer.Settings.FormName);
        }

        [Theory]
        [InlineData("width")]
        [InlineData("height")]
        [InlineData("copies")]
        [InlineData("scale")]
        [InlineData("yResolution")]
        public void SessionPrinterNumbersMustNotBeNegative(string key)
        {
            // Each listed key rejects -1 while the text is parsed, always with the same resource
            // message.
            var e = Assert.Throws<InvalidOperationException>(() => new PrinterInfo(@"\\srv\p," + key + "=-1"));
            Assert.Equal(Text("ErrorInvalidNumber"), e.Message);
        }
    }
}
