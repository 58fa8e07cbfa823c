/*
 * Holds a named filter set that lives in a shared FilterSetCollection resolved from the Unity
 * container, with its priority taken from its position in that collection. Each listening instance
 * subscribes to the collection's internal change event and, on every change, records its current
 * one-based position in the property bag, unsubscribing once it has been removed. Edits go through
 * BeginEdit, which returns a MutableFilterSet copy. That copy keeps name and priority locally and
 * only validates them and writes them back to the original, or to a new set added to the
 * collection, when Commit is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Utilities;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.DataModel
{
    public class FilterSet : FilterSetBase
    {
        public const string Unfiltered = "Unfiltered";

        private Guid? _id;

        internal FilterSet(IUnityContainer container)
            : this(container, true)
        {
        }

        /// <summary>
        /// MutableFilterSet passes false, so editable copies never subscribe to collection changes.
        /// </summary>
        private FilterSet(IUnityContainer container, bool addListeners)
            : base(container, container.Resolve<Phase>())
        {
            if (addListeners)
                AddListeners();
        }

        private void AddListeners()
        {
            var filterSets = Container.Resolve<FilterSetCollection<FilterSet>>();
            filterSets.InternalCollectionChanged += filterSets_CollectionChanged;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the filter set is enabled.
        /// </summary>
        /// <value>Whether filter set is enabled.</value>
        public bool Enabled
        {
            get { return PropertyBag.Get("Enabled", true); }
            set { PropertyBag.Set("Enabled", value); }
        }

        /// <summary>
        /// Gets or sets the priority of this filter set, given by its position in the filter set collection.
        /// </summary>
        /// <value>A one-based position in the filter set collection; zero if the filter set is not in the collection.</value>
        public virtual int Priority
        {
            // IndexByName returns -1 when the name is absent, so a set outside the collection
            // reports priority 0.
            get { return IndexByName(Name, Siblings) + 1; }
            set
            {
                var filterSets = Container.Resolve<FilterSetCollection<FilterSet>>();
                var currentIndex = IndexByName(Name, filterSets.Cast<FilterSetBase>());
                // A set not yet in the collection is appended first, so that setting Priority also
                // inserts it.
                if (currentIndex == -1)
                {
                    filterSets.Add(this);
                    currentIndex = IndexByName(Name, filterSets.Cast<FilterSetBase>());
                }
                // Clamps the one-based value into a zero-based index; with 3 sets, a value of 5
                // gives min(5,3)-1 = 2 (last), and a value of 0 gives max(0,-1) = 0 (first).
                var newIndex = Math.Max(0, Math.Min(value, filterSets.Count) - 1);
                if (newIndex != currentIndex)
                    filterSets.Move(currentIndex, newIndex);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is an editable copy of a filter set.
        /// </summary>
        /// <value>Whether the filter set is an editable copy.</value>
        public bool IsMutableFilterSet 
        { 
            get { return PropertyBag.Get("IsMutableFilterSet", false); } 
            set { PropertyBag.Set("IsMutableFilterSet", value); } 
        }

        /// <summary>
        /// Gets or sets the merged priority of the filter set.
        /// </summary>
        /// <value>An integer representing the priority of the original set.</value>
        public int MergedPriority 
        { 
            get { return PropertyBag.Get("MergedPriority", 0); } 
            set { PropertyBag.Set("MergedPriority", value); } 
        }

        /// <summary>
        /// Gets a value indicating whether this filter set has no filters.
        /// </summary>
        /// <value><c>true</c> if this instance has no filters; otherwise, <c>false</c>.</value>
        public override bool IsUnfiltered
        {
            get { return Name == Unfiltered; }
        }

        internal override IEnumerable<FilterSetBase> Siblings
        {
            get { return Container.Resolve<FilterSetCollection<FilterSet>>().Cast<FilterSetBase>(); }
        }

        internal Guid Id
        {
            get
            {
                // The Id is created on first read. The Unfiltered set always gets Guid.Empty,
                // while any other set gets a fresh Guid unless CopyFrom or LoadFrom assigned one.
                if (_id == null)
                    _id = IsUnfiltered ? Guid.Empty : Guid.NewGuid();
                return _id.Value;
            }
            private set { _id = value; }
        }

        public FilterSet BeginEdit()
        {
            return new MutableFilterSet(this);
        }

        public override void Commit()
        {
            // Plain filter sets cannot be committed; only the MutableFilterSet returned by
            // BeginEdit overrides this.
            throw new InvalidOperationException();
        }

        public override void CopyFrom(FilterSetBase other)
        {
            base.CopyFrom(other);

            // The Id is carried over only from another FilterSet; other FilterSetBase sources
            // leave this set's Id unchanged.
            var mut = other as FilterSet;
            if (mut != null)
                Id = mut.Id;
        }

        public override void CopyFrom(FilterSetBase other, string newName)
        {
            base.CopyFrom(other, newName);

            var mut = other as FilterSet;
            // Takes the source's position, which moves this set within the shared collection and
            // adds it there if it is missing.
            if (mut != null)
                Priority = mut.Priority;
        }
        
        protected override void CopyPropertiesFrom(FilterSetBase other)
        {
            var mut = other as FilterSet;
            // Sources that are not FilterSet instances have none of these properties, so nothing
            // is copied.
            if (mut == null)
                return;

            Priority = mut.Priority;
            MergedPriority = mut.MergedPriority;
            Enabled = mut.Enabled;
        }

        public FilterSet Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the original's property bag and
            // container references; AddListeners then subscribes the copy's own handler.
            var copy = (FilterSet)MemberwiseClone();
            copy.AddListeners();

            return copy;
        }

        internal void LoadFrom(SerializedFilterSet data)
        {
            Id = data.Id;
            Name = data.Name;
            Description = data.Description;
            // The serialized form stores the inverse flag, so Disabled = true becomes Enabled =
            // false.
            Enabled = !data.Disabled;
            MergedPriority = data.MergedPriority;
            // Passing true keeps settings even when their version or phase does not match.
            ReplaceSettings(data.Settings, true);

            // A null filter array is treated as empty.
            Filters.LoadFrom(data.Filters ?? new SerializedFilter[] { });
        }

        #region Implementation

        protected override void ValidateName(string value)
        {
            // Both rules are skipped while Name is still null or empty, so a first assignment of
            // "Unfiltered" is allowed.
            base.ValidateName(value);

            // 0070090: Protection against Users creating a filter with special 'Unfiltered' name
            if (!String.IsNullOrEmpty(Name) &&
                !Name.Equals(Unfiltered, StringComparison.CurrentCultureIgnoreCase) &&
                value.Equals(Unfiltered, StringComparison.CurrentCultureIgnoreCase))
                throw new InvalidOperationException(Strings.DuplicateName(Unfiltered));

            // 0070106: Prevent a user from changing the 'Unfiltered' name to something else
            if (!String.IsNullOrEmpty(Name) &&
                Name.Equals(Unfiltered, StringComparison.CurrentCulture) &&
                !value.Equals(Unfiltered, StringComparison.CurrentCulture))
                throw new InvalidOperationException(Strings.ErrorRenameUnfiltered);
        }

        private void filterSets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var list = (FilterSetCollection<FilterSet>)sender;
            // Measured before the switch, so the priority recorded below reflects the list after
            // the change; if this set is gone, index + 1 is 0.
            var index = IndexByName(Name, list.Cast<FilterSetBase>());

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    // The handler detaches only when this set's own name is among the removed or
                    // replaced items.
                    if (IndexByName(Name, e.OldItems.Cast<FilterSetBase>()) != -1)
                        list.InternalCollectionChanged -= filterSets_CollectionChanged;
                    break;
                case NotifyCollectionChangedAction.Reset:
                    if (index < 0)
                        list.InternalCollectionChanged -= filterSets_CollectionChanged;
                    break;
            }

            PropertyBag.Set("Priority", index + 1);
        }

        private static int IndexByName(string name, IEnumerable<FilterSetBase> sets)
        {
            // Non-matching positions map to -1, so FirstOrDefault yields the first match, or null
            // when nothing matches.
            var index = sets.Select((fs, i) => (int?)(fs.Name == name ? i : -1))
                .FirstOrDefault(i => i >= 0);

            return (index == null) ? -1 : (int)index;
        }

        #endregion

        internal class MutableFilterSet : FilterSet
        {
            private readonly FilterSet _base;

            public MutableFilterSet(IUnityContainer container)
                : base(container, false)
            {
                // A new, unbased set starts at int.MaxValue, which the Priority setter clamps to
                // the last position when Commit adds it.
                PropertyBag.Set("Priority", int.MaxValue);
                IsMutableFilterSet = true;
            }

            public MutableFilterSet(FilterSet baseSet)
                : base(baseSet.Container, false)
            {
                _base = baseSet;

                // Copies with includeUnavailable true, so settings the current version or phase
                // cannot use are kept in the edit copy.
                CopyFrom(baseSet, baseSet.Name, true);
                // The three-argument CopyFrom does not copy Id, so it is taken from the original
                // here.
                Id = baseSet.Id;
                IsMutableFilterSet = true;
            }

            public override string Name
            {
                get { return PropertyBag.Get<string>("Name"); }
                set
                {
                    // Unlike the base setter, this comparison is case-sensitive and there is no
                    // duplicate check against the live collection; that check waits for Commit.
                    if (Name == value) 
                        return;

                    ValidateName(value);

                    PropertyBag.Set("Name", value);
                }
            }

            public override int Priority
            {
                get { return PropertyBag.Get<int>("Priority"); }
                // Stored locally instead of moving the set in the collection, so a priority change
                // only takes effect on Commit.
                set { PropertyBag.Set("Priority", value); }
            }

            public override void Commit()
            {
                // Validate against AppData (live) names.
                ValidateName(Name);

                // Excludes the original by reference, so keeping the original's own name is not
                // reported as a duplicate.
                var siblingNames = Siblings.Where(fs => fs != _base).Select(fs => fs.Name);
                if (siblingNames.Contains(Name, StringComparer.CurrentCultureIgnoreCase))
                    throw new InvalidOperationException(Strings.DuplicateName(Name));

                if (_base != null)
                {
                    _base.CopyFrom(this);
                    _base.Priority = Priority;
                }
                else
                {
                    // Without an original, a new listening FilterSet is created; assigning
                    // Priority then adds it to the collection.
                    var newSet = new FilterSet(Container);
                    newSet.CopyFrom(this);
                    newSet.Priority = Priority;
                }
            }
        }
    }
}
