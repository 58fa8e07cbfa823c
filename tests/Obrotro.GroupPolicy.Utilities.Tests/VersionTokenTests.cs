/*
 * Tests VersionToken and VersionTokenDecoder. A token is parsed from an sv string of
 * semicolon-separated clauses, each a one-letter name, an equals sign and comma-separated values.
 * The decoder turns a token into applies-to text and exposes products and versions for selection.
 * Match asks whether a visible token shows a setting's supported token, and CanWrite asks whether
 * a setting's token covers every name in a selector. The decoder rebuilds its SupportedVersions as
 * versions are selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Obrotro.GroupPolicy.Utilities.Tests
{
    public class VersionTokenTests
    {
        /// <summary>
        /// Parses through the decoder's factory, which throws FormatException on unknown names.
        /// </summary>
        private static VersionToken Token(string sv)
        {
            return VersionTokenDecoder.CreateFromString(sv);
        }

        [Fact]
        public void ASettingsVersionsAreShownAndMatchedAgainstTheVisibleOnes()
        {
            // A * upper bound runs upward from 7.8, listing 7.8 and 7.9 here, each shown with its
            // M suffix as (MS).
            var supported = Token("P=XD,7.8,*,M;");

            Assert.Equal("Obrotro RalveVan 7.8 (MS), Obrotro RalveVan 7.9 (MS)", VersionTokenDecoder.AppliesToStringFromToken(supported));
            Assert.True(Token("P=XD;S=XD").Match(supported));
        }

        /// <summary>
        /// Spaces around names and values are ignored, and so are empty clauses. W lists more than
        /// one suffix, so 7.9 appears twice; an S clause adds text after the versions, and a G
        /// clause alone gives empty text.
        /// </summary>
        [Theory]
        [InlineData("P=XD,5.0,5.2", "Obrotro RalveVan 5.0, Obrotro RalveVan 5.2 or 5.5")]
        [InlineData("P=XA;P=XD,*,*,B;", "Obrotro XenApp, All versions or Versions (Obrotro RalveVan)")]
        [InlineData("P=XA,6.5,6.5;P=XD,7.0,7.0,S", "Obrotro XenApp, Obrotro RalveVan 7.0 (SS)")]
        [InlineData("P=XD,7.9;W=MS,SS", "Obrotro RalveVan 7.9 (MS), Obrotro RalveVan 7.9 (SS)")]
        [InlineData(" P = XD , 7.9 , * , M ; ;", "Obrotro RalveVan 7.9 (MS)")]
        [InlineData("P=XD,*,*,B;S=AD;", "All versions or Versions (Obrotro RalveVan) Active Directory")]
        [InlineData("G=*", "")]
        public void SvStringsGiveTheirAppliesToText(string sv, string expected)
        {
            Assert.Equal(expected, VersionTokenDecoder.AppliesToStringFromToken(Token(sv)));
        }

        /// <summary>
        /// An unknown clause letter, product, scope or group value fails the parse.
        /// </summary>
        [Theory]
        [InlineData("Q=XD")]
        [InlineData("P=XY")]
        [InlineData("S=XD,Farm")]
        [InlineData("G=IG,XX")]
        public void UnknownNamesAreRejected(string sv)
        {
            Assert.Throws<FormatException>(() => Token(sv));
        }

        /// <summary>
        /// Match needs a product and version in common, and every scope and group the supported
        /// token names must be in the visible one. A visible token without S=AD fails against one
        /// that names it, and P=* stands for any product.
        /// </summary>
        [Theory]
        [InlineData("P=XD;S=XD", "P=XA;P=XD,*,*,B;", true)]
        [InlineData("P=XD;S=XD", "P=XA", false)]
        [InlineData("P=XD;S=XD", "P=XD,*,*,B;S=AD;", false)]
        [InlineData("P=*;S=AD", "P=XD,*,*,B;S=AD;", true)]
        [InlineData("P=XD;S=ConfigSlot;G=IG", "P=XD,7.7;G=IG;S=ConfigSlot", true)]
        [InlineData("P=XD;S=ConfigSlot;G=ASD", "P=XD,7.7;G=IG;S=ConfigSlot", false)]
        public void MatchNeedsACommonVersionAndTheItemsScopesAndGroups(string visible, string supported, bool expected)
        {
            Assert.Equal(expected, Token(visible).Match(Token(supported)));
        }

        [Fact]
        public void AnEnabledTokenMatchesEveryKindOfSetting()
        {
            // A new token matches nothing, not even another new token; after EnableAll it matches
            // any parsed token.
            var all = new VersionToken();
            all.EnableAll();

            Assert.True(all.Match(Token("P=XD,7.7;G=IG;S=ConfigSlot")));
            Assert.True(all.Match(Token("P=XA")));
            Assert.False(all.Match(new VersionToken()));
        }

        /// <summary>
        /// The setting must cover each name the selector gives, and G=* is covered. A setting
        /// starting at 7.6 does not cover 7.5. A setting naming scope AD does not cover a selector
        /// naming XD, while one naming no scope does.
        /// </summary>
        [Theory]
        [InlineData("P=XD,7.0,*,B;", "G=*", true)]
        [InlineData("P=XD,7.6,*,B;", "P=XD,7.5", false)]
        [InlineData("P=XD,7.7;G=IG;S=ConfigSlot", "G=IG", true)]
        [InlineData("P=XD,7.0;G=APPV;S=ConfigSlot", "G=IG", false)]
        [InlineData("P=XD,*,*,B;S=AD;", "P=XD,7.0;S=XD", false)]
        [InlineData("P=XD,*,*,B;", "P=XD,7.0;S=XD", true)]
        public void CanWriteNeedsTheSettingToCoverAllTheSelectorNames(string setting, string selector, bool expected)
        {
            Assert.Equal(expected, Token(setting).CanWrite(Token(selector)));
        }

        [Fact]
        public void SelectingVersionsInTheDecoderChangesItsSupportedVersions()
        {
            // The decoder starts from the visible and supported tokens; the expected 17 is its
            // count of the versions the visible token shows.
            var visible = Token("P=XD;S=XD");
            var decoder = new VersionTokenDecoder(visible, Token("P=XD,7.9,*,M"));
            var changes = new List<string>();
            decoder.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            var xd = decoder.Products.Single(p => p.IsVisible);

            Assert.Equal(17, decoder.CountOfVisibleVersions());
            Assert.False(decoder.Products.Single(p => p.DisplayName == "Obrotro XenApp").IsVisible);
            Assert.Equal(new[] { "Obrotro RalveVan 7.9 (MS)" }, xd.ProductVersions.Where(v => v.IsSelected).Select(v => v.DisplayVersion));

            xd.ProductVersions.Single(v => v.DisplayVersion == "Obrotro RalveVan 7.9 (SS)").IsSelected = true;
            Assert.Equal("Obrotro RalveVan 7.9 (MS), Obrotro RalveVan 7.9 (SS)", VersionTokenDecoder.AppliesToStringFromToken(decoder.SupportedVersions));
            // Selecting the product selects its versions, so the supported token then covers the
            // visible one. The two selection changes raise SupportedVersions twice, not once per
            // version.
            xd.IsSelected = true;

            Assert.True(xd.IsSelected);
            Assert.True(decoder.SupportedVersions.CanWrite(visible));
            Assert.Equal(new[] { "SupportedVersions", "SupportedVersions" }, changes);
        }
    }
}
