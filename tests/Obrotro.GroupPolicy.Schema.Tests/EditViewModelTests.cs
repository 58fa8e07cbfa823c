/*
 * Tests edit-control view models against real setting objects. Writing through a model must change
 * both the setting's value and its state, and a setting's own range check must pass through the
 * model untouched. Each setting family has its own StateDefault enum, so states are compared by
 * fully qualified name.
 */
using System;
using Obrotro.GroupPolicy.Components.LoadManagement;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.ICA.CdmPolicies;
using Obrotro.ICA.EUEMPolicies;
using Obrotro.ICA.VCPolicies;
using Xunit;

namespace Obrotro.GroupPolicy.Schema.Tests
{
    /// <summary>
    /// The edit controls' view models, each built from a setting's data object as the setting editor
    /// builds it (the control's one constructor argument).
    /// </summary>
    public class EditViewModelTests
    {
        /// <summary>
        /// Created by reflection, so a view model lacking a constructor that takes the setting
        /// fails when the test runs, not at compile time.
        /// </summary>
        private static T Edit<T>(object setting)
        {
            return (T)Activator.CreateInstance(typeof(T), setting);
        }

        [Fact]
        public void AnEditedNumberIsWrittenToTheSettingAndConfiguresIt()
        {
            var setting = new IcaRoundTripCalculationInterval();
            var model = Edit<SimpleNumericViewModel>(setting);

            // Writing 30 also moves the state to Enabled, so editing a value configures the
            // setting.
            model.Value = 30;

            Assert.Equal(30, setting.Value);
            Assert.Equal(Obrotro.ICA.EUEMPolicies.StateDefault.Enabled, setting.State);
        }

        [Fact]
        public void TheSettingsOwnRangeCheckReachesTheEditorAndChangesNothing()
        {
            var setting = new IcaRoundTripCalculationInterval();
            var model = Edit<SimpleNumericViewModel>(setting);

            // The setting rejects 0, the exception leaves the model's setter unchanged, and the
            // state staying NotConfigured shows nothing was written.
            Assert.Throws<InvalidOperationException>(() => model.Value = 0);
            Assert.Equal(Obrotro.ICA.EUEMPolicies.StateDefault.NotConfigured, setting.State);
        }

        /// <summary>
        /// Only ASCII digits with an optional leading minus pass: "+1", empty, a lone minus and the
        /// Arabic-Indic digits are all refused.
        /// </summary>
        [Theory]
        [InlineData("15", true)]
        [InlineData("-1", true)]
        [InlineData("", false)]
        [InlineData("-", false)]
        [InlineData("+1", false)]
        [InlineData("\u0661\u0662", false)]
        public void PastedTextMustBeAWholeNumber(string text, bool valid)
        {
            Assert.Equal(valid, SimpleNumericViewModel.IsTextValid(text));
        }

        [Fact]
        public void TheToggleWritesTheDisabledAndInitialValuesOfTheMetadata()
        {
            // A value of 50 reads as enabled; disabling writes -1, and re-enabling writes 90
            // rather than restoring 50.
            var setting = new CPUUsage { Value = 50 };
            var model = Edit<ToggledIntegerModel>(setting);
            Assert.True(model.IsEnabled);

            model.IsDisabled = true;
            Assert.Equal(-1, setting.Value);
            Assert.False(model.IsEnabled);

            model.IsEnabled = true;
            Assert.Equal(90, setting.Value);
            Assert.Equal(Obrotro.GroupPolicy.Components.LoadManagement.StateDefault.Enabled, setting.State);
        }

        [Fact]
        public void AListSettingIsEditedOneItemPerLine()
        {
            var setting = new ClientClipboardWriteAllowedFormats(new TransactionalCollection<string>());
            var model = Edit<SimpleMultilineStringViewModel>(setting);

            // Blank lines are dropped and "\r\n", "\n" and a lone "\r" all split items; reading
            // back joins them with Environment.NewLine.
            model.Value = "CF_TEXT\r\n\r\nCF_BITMAP\nCF_HTML\r";

            Assert.Equal(new[] { "CF_TEXT", "CF_BITMAP", "CF_HTML" }, setting.Values);
            Assert.Equal(Obrotro.ICA.VCPolicies.StateDefault.Enabled, setting.State);
            Assert.Equal(string.Join(Environment.NewLine, "CF_TEXT", "CF_BITMAP", "CF_HTML"), model.Value);
        }

        [Fact]
        public void AllowProhibitSetsTheState()
        {
            var setting = new ClientFloppyDrives();
            var model = Edit<SimpleAllowProhibitViewModel>(setting);
            // A fresh setting is neither allowed nor prohibited, and setting one flag clears the
            // other.
            Assert.False(model.IsAllowed || model.IsProhibited);

            model.IsProhibited = true;
            Assert.Equal(Obrotro.ICA.CdmPolicies.StateAllowed.Prohibited, setting.State);
            model.IsAllowed = true;
            Assert.Equal(Obrotro.ICA.CdmPolicies.StateAllowed.Allowed, setting.State);
            Assert.False(model.IsProhibited);
        }
    }
}
