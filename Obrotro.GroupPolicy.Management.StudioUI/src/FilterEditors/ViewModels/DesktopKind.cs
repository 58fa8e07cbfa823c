/*
 * Backs an editor for a desktop-kind filter by exposing the wrapped DesktopKindFilter's kind both
 * as an enum value and as an integer index into localized names. Both properties read and write
 * the filter directly, so it holds the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using Microsoft.Practices.Unity;

using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    public class DesktopKind : FilterBase
    {
        private DesktopKindFilter _filter;

        public DesktopKind(IUnityContainer container, IFilterCommands filterCommands) :
            base(container, filterCommands)
        {
            // Every new editor starts with a fresh property bag and Server as the filter value.
            _filter = new DesktopKindFilter(new TransactionalPropertyBag(), new DesktopKindParameters() { FilterValue = GroupPolicy.Filters.DesktopKind.Server});
            KindNames = new ObservableCollection<string>(_kindNames);

            LinkDependentProperty(() => CurrentKind, () => CurrentKindIndex);
        }

        public override IFilter Filter
        {
            get { return _filter; }
            // A filter that is not a DesktopKindFilter throws InvalidCastException here.
            set { _filter = (DesktopKindFilter)value; }
        }

        public ObservableCollection<string> KindNames
        {
            get { return PropertyBag.Get(() => KindNames); }
            set { PropertyBag.Set(() => KindNames, value); }
        }

        public GroupPolicy.Filters.DesktopKind CurrentKind
        {
            get { return _filter.Kind; }
            set
            {
                _filter.Kind = value;
                OnPropertyChanged(() => CurrentKind);
            }
        }

        public int CurrentKindIndex
        {
            // The index is the enum's numeric value, so it matches a KindNames position only while
            // the values run 0, 1, 2 in order.
            get { return Convert.ToInt32(CurrentKind); }
            set { CurrentKind = (GroupPolicy.Filters.DesktopKind)Enum.ToObject(typeof(GroupPolicy.Filters.DesktopKind), value); }
        }

        /// <summary>
        /// Names follow Enum.GetValues order, and each is looked up by key: Server gives
        /// DesktopKind_Server, and a missing resource yields null.
        /// </summary>
        private static List<string> _kindNames = new List<string>(((GroupPolicy.Filters.DesktopKind[])Enum.GetValues(typeof(GroupPolicy.Filters.DesktopKind))).Select(t => StudioUI.Properties.FilterEditor.ResourceManager.GetString(String.Format("DesktopKind_{0}", t))));
    }
}
