/*
 * Covers common model helpers. These include property-bag change notification and cloning, account
 * equality, lazy collections, property names from expressions, ordered parallel results, and
 * embedded icon lookup by enum member. Each test builds its own objects; only the theory at the
 * end depends on a resource named by an attribute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.Common.IconConverter;
using Xunit;

namespace Obrotro.Console.Common.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Present names a resource expected to exist, Absent one expected not to, and NoFile
        /// carries no attribute; only Present yields data.
        /// </summary>
        public enum TestImages
        {
            [EmbeddedResource("TwoImages.ico")]
            Present,

            [EmbeddedResource("Missing.ico")]
            Absent,

            NoFile
        }

        [Fact]
        public void PropertyBagNotifiesRealChangesOnly()
        {
            var model = new FileNameAndContentModel("a.txt", "x");
            var changed = new List<string>();
            model.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // FileName is set to the value it already holds, so no event is raised and only
            // Content is recorded.
            model.FileName = "a.txt";
            model.Content = "y";

            Assert.Equal(new[] { "Content" }, changed);
        }

        [Fact]
        public void CloneHasOwnValuesAndNoSubscribers()
        {
            var model = new FileNameAndContentModel("a.txt", "x");
            var changed = new List<string>();
            model.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // The clone's change leaves the original's Content at "x", and the handler subscribed
            // on the original does not fire for it.
            var clone = (FileNameAndContentModel)model.Clone();
            clone.Content = "y";

            Assert.Equal("a.txt", clone.FileName);
            Assert.Equal("x", model.Content);
            Assert.Empty(changed);
        }

        [Fact]
        public void AccountsEqualBySidOrSamNameHashAlike()
        {
            // Lookups by names alone and by SID alone both hit, so equality holds on either key
            // and the hash codes must agree too, or the HashSet would search the wrong bucket.
            var accounts = new HashSet<ADAccountModel> { new ADAccountModel("S-1-5-21-1", "Ann", "ann") };

            Assert.True(accounts.Contains(new ADAccountModel("Ann", "ann")));
            Assert.True(accounts.Contains(new ADAccountModel("S-1-5-21-1", null, null)));
        }

        [Fact]
        public void LazyCollectionLoadsOnFirstUseOnly()
        {
            int loads = 0;
            // autoLoad false keeps each value unloaded until asked; loads counts calls to the
            // loader lambdas.
            var values = new[] { 1, 2, 3 }.Select(i => new LazyLoad<int>(() => { loads++; return i; }, autoLoad: false)).ToList();
            LazyCollectionWrapper<ObservableCollection<int>, int> wrapper = LazyCollectionWrapper.Create(new ObservableCollection<int>(), values);
            Assert.Equal(0, loads);

            // The first conversion to the collection loads all three values; the second returns
            // the same collection without reloading, so loads ends at 3, not 6.
            ObservableCollection<int> first = wrapper;
            ObservableCollection<int> second = wrapper;

            Assert.Equal(new[] { 1, 2, 3 }, second);
            Assert.Same(first, second);
            Assert.Equal(3, loads);
        }

        [Fact]
        public void QualifiedPropertyNameFollowsThePathBelowTheRoot()
        {
            var canceller = new Canceller();

            // The path below the root is kept: reached through this class's Canceller member, the
            // name carries that prefix, while through a local only the property name remains.
            Assert.Equal("Canceller.CanCancel", ReflectionUtilities.GetQualifiedPropertyName(() => Canceller.CanCancel));
            Assert.Equal("CanCancel", ReflectionUtilities.GetQualifiedPropertyName(() => canceller.CanCancel));
            Assert.Equal("CanCancel", ReflectionUtilities.GetPropertyName(() => canceller.CanCancel));
        }

        private Canceller Canceller { get; } = new Canceller();

        [Fact]
        public void ParallelResultsKeepInputOrderAndFailures()
        {
            // Results are kept by input index: 12/1 is 12, 12/0 is stored as a
            // DivideByZeroException failure rather than thrown, and 12/4 is 3.
            var results = ObrotroParallel.ForEach(new[] { 1, 0, 4 }, i => 12 / i, 2);

            Assert.Equal(12, results[0].Result);
            Assert.IsType<DivideByZeroException>(results[1].FailureReason);
            Assert.Equal(3, results[2].Result);
        }

        [Theory]
        [InlineData(TestImages.Present, 1910)]
        [InlineData(TestImages.Absent, -1)]
        [InlineData(TestImages.NoFile, -1)]
        public void EmbeddedIconIsFoundByEnumMember(TestImages id, int expectedLength)
        {
            // A null result is mapped to -1 for the Absent and NoFile members, while the Present
            // icon yields 1910 items.
            var data = EmbeddedResources.GetEmbeddedResource(id).GetResourceData();

            Assert.Equal(expectedLength, data == null ? -1 : data.Count());
        }
    }
}
