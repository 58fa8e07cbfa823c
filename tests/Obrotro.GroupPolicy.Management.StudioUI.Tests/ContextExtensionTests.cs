/*
 * Tests the GetValue extension on a context dictionary: a stored value is returned as the
 * default's type, and the default is used when the key is absent or the dictionary is null.
 */
using System.Collections.Generic;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Xunit;

namespace Obrotro.GroupPolicy.Management.StudioUI.Tests
{
    public class ContextExtensionTests
    {
        [Fact]
        public void StoredValuesWinAndMissingOnesTakeTheDefault()
        {
            IDictionary<string, object> context = new Dictionary<string, object> { { "VisibleVersions", "P=XA" }, { "UseXmlDocument", false } };

            Assert.Equal("P=XA", context.GetValue("VisibleVersions", "P=XD;S=XD"));
            // A stored false beats the default true, so the default applies only to a missing key,
            // never to a falsy value.
            Assert.False(context.GetValue("UseXmlDocument", true));
            Assert.True(context.GetValue("IsSummaryView", true));
            Assert.Equal("P=XD;S=XD", ((IDictionary<string, object>)null).GetValue("VisibleVersions", "P=XD;S=XD"));
        }
    }
}
