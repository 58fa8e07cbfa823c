/*
 * Drives individual setting types with good and bad values and checks both the exception type and
 * its message. A rejection must be an InvalidOperationException whose message equals the text
 * Setting.Text finds under the setting's own key. Most cases go through Setting's reflection
 * helpers so that one theory covers many types. Some checks fire in the Value setter; others fire
 * only from Validate, which tests call directly or after choosing a state through Setting.Make.
 * List settings are built over a TransactionalCollection that the test fills before validating,
 * and a multi-port view model is checked for how it fills dependent priorities.
 */
using System;
using System.Linq;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Xunit;
using ConfigMgr = Obrotro.ConfigMgr.XenAppPolicy;
using Ica = Obrotro.ICAPolicies;
using Media = Obrotro.ICA.MultimediaPolicies;
using Load = Obrotro.GroupPolicy.Components.LoadManagement;
using Vda = Obrotro.RalveVan.VirtualDesktopAgent;
using VC = Obrotro.ICA.VCPolicies;

namespace PolicySettings.Tests
{
    /// <summary>
    /// The checks the settings make on a value: a rejected value throws InvalidOperationException
    /// with the setting's own resource message.
    /// </summary>
    public class ValidationRuleTests
    {
        private static void AssertRejected(Type type, string messageKey, Action action)
        {
            // Assert.Throws requires exactly InvalidOperationException, not a subclass, and the
            // message must match the resource text verbatim.
            var e = Assert.Throws<InvalidOperationException>(action);
            Assert.Equal(Setting.Text(type, messageKey), e.Message);
        }

        /// <summary>
        /// Accepted values are kept exactly as given, surrounding spaces included. "24:00:00"
        /// breaks the hour bound, "00:05" lacks seconds, and "2.5:00" has too few parts.
        /// </summary>
        [Theory]
        [InlineData("00:05:00", true)]
        [InlineData("1.02:30:00", true)]
        [InlineData(" 01:00:00 ", true)]
        [InlineData("24:00:00", false)]
        [InlineData("00:05", false)]
        [InlineData("2.5:00", false)]
        public void TimeSpansNeedHoursUpTo23AndSeconds(string text, bool accepted)
        {
            var setting = new ConfigMgr.AgentTaskInterval();
            if (accepted)
            {
                setting.Value = text;
                Assert.Equal(text, setting.Value);
            }
            else
            {
                // The rejection comes from the Value setter itself, with no Validate call.
                AssertRejected(typeof(ConfigMgr.AgentTaskInterval), "AgentTaskIntervalInvalid_ValidationMessage", () => setting.Value = text);
            }
        }

        [Fact]
        public void AdvanceWarningFrequencyReportsItsOwnMessage()
        {
            var setting = new ConfigMgr.AdvanceWarningFrequency();
            Type type = typeof(ConfigMgr.AdvanceWarningFrequency);

            // 25 hours exceeds the hour bound; the metadata must then point at this setting's own
            // message key, not the interval setting's.
            AssertRejected(type, "AdvanceWarningFrequencyInvalid_ValidationMessage", () => setting.Value = "25:00:00");
            Assert.EndsWith(".AdvanceWarningFrequencyInvalid_ValidationMessage", ConfigMgr.AdvanceWarningFrequency.ReadMetadata()["ValidationMessage"]);
        }

        [Theory]
        [InlineData(typeof(ConfigMgr.AdvanceWarningMessageTitle), 80)]
        [InlineData(typeof(ConfigMgr.RebootMessageBody), 3072)]
        [InlineData(typeof(Obrotro.XenAppPolicy.PCM.WorkloadName), 80)]
        public void MessageTextsMustBeNonBlankAndBounded(Type type, int max)
        {
            object setting = Activator.CreateInstance(type);
            // Exactly max characters, a leading space then max-1 letters, e.g. 80 for the warning
            // title; a leading space is allowed because only all-blank text is refused.
            Setting.Set(setting, "Value", " " + new string('x', max - 1));

            // Null, empty, all-space and max+1 characters are each refused; Setting.Set rethrows
            // the setter's own exception in place of TargetInvocationException.
            foreach (string bad in new[] { null, "", "   ", new string('x', max + 1) })
            {
                Assert.Throws<InvalidOperationException>(() => Setting.Set(setting, "Value", bad));
            }
            // Length max shows that none of the refused sets replaced the earlier value.
            Assert.Equal(max, ((string)Setting.Get(setting, "Value")).Length);
        }

        [Theory]
        [InlineData("Farm 1", true)]
        [InlineData("a/b", false)]
        [InlineData("a\\b", false)]
        [InlineData("a=b", false)]
        [InlineData("a`b", false)]
        public void FarmNamesExcludeSeparatorAndQuoteCharacters(string name, bool accepted)
        {
            var setting = new Obrotro.XenAppPolicy.PCM.FarmName();
            if (accepted)
            {
                // An accepted name only has to not throw; spaces and digits pass.
                setting.Value = name;
            }
            else
            {
                AssertRejected(typeof(Obrotro.XenAppPolicy.PCM.FarmName), "FarmNameInvalid_ValidationMessage", () => setting.Value = name);
            }
        }

        [Theory]
        [InlineData(typeof(Obrotro.ICA.EUEMPolicies.IcaRoundTripCalculationInterval), 1, 3600, "IcaRoundTripCheckPeriod_ValidationMessage")]
        [InlineData(typeof(Obrotro.ICA.GraphicsPolicies.DisplayMemoryLimit), 128, 131072, "MaxDisplayMemory_ValidationMessage")]
        [InlineData(typeof(Obrotro.ICA.GraphicsPolicies.FramesPerSecond), 0, 60, "FramesPerSecond_ValidationMessage")]
        [InlineData(typeof(VC.AudioBandwidthPercent), 0, 100, "Percentage_ValidationMessage")]
        [InlineData(typeof(VC.AudioBandwidthLimit), 0, int.MaxValue, "NegativeValues_ValidationMessage")]
        [InlineData(typeof(Vda.ControllerRegistrationPort), 0, 65535, "ControllerRegistrationPort_Validation")]
        [InlineData(typeof(Vda.CPUUsageMonitoring_Threshold), 0, 100, "Validation_InvalidPercentage")]
        [InlineData(typeof(Ica.ConcurrentLogOnLimit), 0, int.MaxValue, "NegativeValues_ValidationMessage")]
        [InlineData(typeof(Ica.IcaKeepAliveTimeout), 1, 3600, "KeepAliveTimeout_ValidationMessage")]
        [InlineData(typeof(Ica.IcaListenerPortNumber), 0, 65535, "TCPPort_ValidationMessage")]
        [InlineData(typeof(Ica.SessionReliabilityPort), 0, 65535, "TCPPort_ValidationMessage")]
        [InlineData(typeof(Ica.WebSocketsPort), 0, 65535, "TCPPort_ValidationMessage")]
        [InlineData(typeof(Media.FlashLatencyThreshold), 0, 5000, "HDXFlashLatencyThreshold_ValidationMessage")]
        [InlineData(typeof(Media.MultimediaAccelerationDefaultBufferSize), 1, 10, "RAVEBufferSize_ValidationMessage")]
        public void NumbersStayWithinTheirInclusiveRange(Type type, int min, int max, string messageKey)
        {
            object setting = Activator.CreateInstance(type);
            // Setting both bounds shows the range is inclusive; Setting.Set converts the int with
            // Convert.ChangeType when the property has another type.
            Setting.Set(setting, "Value", min);
            Setting.Set(setting, "Value", max);

            // Bounds are widened to long so min-1 and max+1 cannot overflow; when max is
            // int.MaxValue the upper probe is 2147483648, outside int, and is skipped below.
            foreach (long bad in new[] { (long)min - 1, (long)max + 1 })
            {
                if (bad < int.MinValue || bad > int.MaxValue) continue;
                AssertRejected(type, messageKey, () => Setting.Set(setting, "Value", (int)bad));
            }
            // Convert.ToInt32 reads the value whatever numeric type the property has; max must
            // still be held after both probes are refused.
            Assert.Equal(max, Convert.ToInt32(Setting.Get(setting, "Value")));
        }

        [Theory]
        [InlineData(typeof(Load.CPUUsage), 101, "Error_UsageOutOfRange")]
        [InlineData(typeof(Load.MemoryUsage), 101, "Error_UsageOutOfRange")]
        [InlineData(typeof(Load.DiskUsage), null, "Error_UsageOutOfRange")]
        [InlineData(typeof(Load.MaximumNumberOfSessions), null, "Error_ValueMustBePositive")]
        [InlineData(typeof(Load.ConcurrentLogonsTolerance), null, "Error_ValueMustBePositive")]
        [InlineData(typeof(Load.MemoryUsageBaseLoad), null, "Error_MemoryBaseOutOfRange")]
        public void LoadThresholdsTakeMinusOneForOffOrAPositiveNumber(Type type, int? tooHigh, string messageKey)
        {
            // Make parses "Enabled" into the setting's own state enum and then sets Value to -1;
            // Validate passing proves -1 is accepted as off.
            object setting = Setting.Make(type, "Enabled", -1);
            Setting.Validate(setting);
            // The largest value that must pass: tooHigh-1, e.g. 100 for CPU usage, or 100000 where
            // no upper bound is tested.
            Setting.Set(setting, "Value", tooHigh.HasValue ? tooHigh.Value - 1 : 100000);

            // Zero and -2 are refused by the setter with the same message as the upper bound.
            AssertRejected(type, messageKey, () => Setting.Set(setting, "Value", 0));
            AssertRejected(type, messageKey, () => Setting.Set(setting, "Value", -2));
            if (tooHigh.HasValue) AssertRejected(type, messageKey, () => Setting.Set(setting, "Value", tooHigh.Value));
        }

        [Theory]
        [InlineData(typeof(Obrotro.ICA.GraphicsPolicies.FramehawkDisplayChannelPortRange), "3224,3324", true)]
        [InlineData(typeof(Obrotro.ICA.GraphicsPolicies.FramehawkDisplayChannelPortRange), "3224-3324", false)]
        [InlineData(typeof(Obrotro.ICA.GraphicsPolicies.FramehawkDisplayChannelPortRange), "123456,1", false)]
        [InlineData(typeof(Media.RtpAudioPortRange), "16500,16509", true)]
        [InlineData(typeof(Media.RtpAudioPortRange), "16500:16509", false)]
        public void PortRangesAreTwoNumbersSeparatedByAComma(Type type, string text, bool accepted)
        {
            object setting = Activator.CreateInstance(type);
            if (accepted)
            {
                Setting.Set(setting, "Value", text);
            }
            else
            {
                // The message key is the type's short name plus "_ValidationMessage", e.g.
                // "RtpAudioPortRange_ValidationMessage".
                AssertRejected(type, type.Name + "_ValidationMessage", () => Setting.Set(setting, "Value", text));
            }
        }

        [Theory]
        [InlineData(true, "Mode=1 VID=0x046D PID=C52B # mouse", "# comment only", "")]
        [InlineData(true, "class=03 subclass=01 prot=02")]
        [InlineData(false, "VID=046D PID=xyz")]
        [InlineData(false, "Mode=1 Vendor=046D")]
        public void UsbOptimizationRulesAreNameEqualsHexTokens(bool accepted, params string[] lines)
        {
            // Lines are added after construction, and it is Validate, not Add, that refuses a bad
            // line.
            var values = new TransactionalCollection<string>();
            var setting = new VC.ClientUsbDeviceOptimizationRules(values) { State = VC.StateDefault.Enabled };
            foreach (string line in lines) values.Add(line);

            // The first accepted case shows that a trailing "#" comment, a comment-only line and
            // an empty line all pass; "PID=xyz" fails because xyz is not hex.
            if (accepted)
            {
                setting.Validate();
            }
            else
            {
                AssertRejected(typeof(VC.ClientUsbDeviceOptimizationRules), "ClientUsbDeviceOptimizationRules_Invalid", setting.Validate);
            }
        }

        [Theory]
        [InlineData("NotConfigured", null, true)]
        [InlineData("NotConfigured", "", true)]
        [InlineData("Enabled", "fd00::/64", true)]
        [InlineData("Enabled", "fd00::/128", true)]
        [InlineData("Enabled", null, false)]
        [InlineData("Enabled", "fd00::", false)]
        [InlineData("Enabled", "fd00::/0", false)]
        [InlineData("Enabled", "fd00::/129", false)]
        [InlineData("Enabled", "10.0.0.0/8", false)]
        [InlineData("Enabled", "fd00::/64/1", false)]
        public void AnIPv6NetmaskIsCheckedOnlyWhenEnabled(string state, string value, bool accepted)
        {
            // Make skips Value when it is null. NotConfigured accepts a missing or empty value;
            // under Enabled, a missing value, no prefix, "/0", "/129", an IPv4 range or a second
            // slash all fail, while prefixes 64 and 128 pass.
            var setting = (Vda.ControllerRegistrationIPv6Netmask)Setting.Make(typeof(Vda.ControllerRegistrationIPv6Netmask), state, value);
            if (accepted)
            {
                setting.Validate();
            }
            else
            {
                AssertRejected(setting.GetType(), "ControllerRegistrationIPv6Netmask_Validation", setting.Validate);
            }
        }

        [Theory]
        [InlineData(typeof(Vda.ControllerSIDs), "S-1-5-32-544  S-1-5-18", "S-1-5-32-544 admins", "Controller_SIDs_Validation")]
        [InlineData(typeof(Vda.Controllers), "ddc1.example ddc2.example", "   ", "Controllers_Validation")]
        [InlineData(typeof(Vda.SiteGUID), "6f9619ff-8b86-d011-b42d-00c04fc964ff", "site", "SiteGUID_Validation")]
        public void ControllerSettingsAreCheckedOnlyWhenEnabled(Type type, string good, string bad, string messageKey)
        {
            // A bad value passes under NotConfigured, so the check depends on the state; the same
            // value must fail once Enabled.
            Setting.Validate(Setting.Make(type, "NotConfigured", bad));
            Setting.Validate(Setting.Make(type, "Enabled", good));

            AssertRejected(type, messageKey, () => Setting.Validate(Setting.Make(type, "Enabled", bad)));
        }

        [Theory]
        [InlineData(100, 0, null)]
        [InlineData(80, 20, null)]
        [InlineData(50, 50, null)]
        [InlineData(101, 0, "Validation_ValueOutOfRange")]
        [InlineData(100, 101, "Validation_ValueOutOfRange")]
        [InlineData(-1, 0, "Validation_ValueOutOfRange")]
        [InlineData(20, 80, "Validation_MinGreaterThanMax")]
        public void ProGraphicsPacksMaxAndMinPercentagesAndChecksThemInAnyState(int max, int min, string messageKey)
        {
            // Max in the high 16 bits, min in the low 16; the default 6553600 is 100 and 0.
            var setting = new Obrotro.RalveVan.ProGraphics.ProGraphicsObj { Value = (max << 16) | min };
            // No State is set before Validate, which covers checks in any state. For 80 and 20 the
            // packed value is 80*65536+20 = 5242900. Max above 100, min above 100 and a negative
            // max are out of range; min above max has its own message.
            if (messageKey == null)
            {
                setting.Validate();
            }
            else
            {
                AssertRejected(setting.GetType(), messageKey, setting.Validate);
            }
        }

        [Theory]
        [InlineData("http://host/error.swf", true)]
        [InlineData("file:///c:/error.swf", true)]
        [InlineData("error.swf", false)]
        public void AFlashErrorMovieIsAUrl(string url, bool accepted)
        {
            // Enabling first makes the Validate call below check the accepted URL too; a bare file
            // name is refused already by the setter.
            var setting = new Media.HDXFlashLoadManagementErrorSwf { State = Media.StateDefault.Enabled };
            if (accepted)
            {
                setting.Value = url;
                setting.Validate();
            }
            else
            {
                AssertRejected(setting.GetType(), "HDXFlashLoadManagementErrorSwf_ValidationMessage", () => setting.Value = url);
            }
        }

        [Theory]
        [InlineData(true, "http://a.example 00ff00", "www.b.example FFaa01")]
        [InlineData(false, "http://a.example ||||0a")]
        [InlineData(false, "http://a.example")]
        public void FlashColourEntriesAreAUrlAndSixHexDigits(bool accepted, params string[] lines)
        {
            var values = new TransactionalCollection<string>();
            // Each line must be a URL or host, a space, then six hex digits in either case; a
            // non-hex colour or a line with no colour fails Validate.
            var setting = new Media.FlashUrlColorList(values) { State = Media.StateDefault.Enabled };
            foreach (string line in lines) values.Add(line);

            if (accepted)
            {
                setting.Validate();
            }
            else
            {
                AssertRejected(setting.GetType(), "HDXFlashUrlColorList_ValidationMessage", setting.Validate);
            }
        }

        [Fact]
        public void MultiPortPrioritiesOpenWhenTheFirstPortHasNone()
        {
            // Port 2 chooses from what port 1 leaves; with no priority on port 1 it has no options.
            var policy = new Ica.MultiPortPolicy { CgpPort1 = 2599, CgpPort1Priority = Ica.MultiPortPolicyPriority.None };
            // The view model shows port 1's None priority as no selection, which leaves port 2
            // with no options and disabled.
            var viewModel = new Ica.MultiPortViewModel(policy);

            Assert.Null(viewModel.CGPPort1PrioritySelected);
            Assert.Empty(viewModel.CGPPort2PriorityOptions);
            Assert.False(viewModel.CGPPort2Enabled);

            // Choosing port 1's first option leaves Medium and Low for port 2 and writes them to
            // the policy's ports 2 and 3.
            viewModel.CGPPort1PrioritySelected = viewModel.CGPPort1PriorityOptions[0];
            Assert.Equal(new[] { Ica.MultiPortPolicyPriority.Medium, Ica.MultiPortPolicyPriority.Low }, viewModel.CGPPort2PriorityOptions.Select(p => p.Value).ToArray());
            Assert.Equal(Ica.MultiPortPolicyPriority.Medium, policy.CgpPort2Priority);
            Assert.Equal(Ica.MultiPortPolicyPriority.Low, policy.CgpPort3Priority);

            // Opening the editor on stored priorities keeps them.
            policy = new Ica.MultiPortPolicy { CgpPort1Priority = Ica.MultiPortPolicyPriority.VeryHigh, CgpPort2Priority = Ica.MultiPortPolicyPriority.Low, CgpPort3Priority = Ica.MultiPortPolicyPriority.Medium };
            // Building the view model over stored priorities selects port 2's saved Low and keeps
            // port 3's Medium rather than overwriting it.
            viewModel = new Ica.MultiPortViewModel(policy);
            Assert.Equal(Ica.MultiPortPolicyPriority.Low, viewModel.CGPPort2PrioritySelected.Value);
            Assert.Equal(Ica.MultiPortPolicyPriority.Medium, policy.CgpPort3Priority);
        }
    }
}
