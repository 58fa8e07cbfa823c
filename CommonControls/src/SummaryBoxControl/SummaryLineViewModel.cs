/*
 * Holds one line of a summary box: a key object plus an observable list of values. The
 * text-trimming flag, the key and the visibility are kept in the base class's property bag.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using System.ComponentModel;
using System.Linq.Expressions;


namespace Obrotro.Console.CommonControls.SummaryBoxControl
{
    public class SummaryLineViewModel : ViewModelBase
    {
        public SummaryLineViewModel(IUnityContainer container, [Localizable(true)] Object key, [Localizable(true)] params object[] value)
            : base(container)
        {
            Value = new ObservableCollection<object>();
            Key = key;
            // An explicit null passed for the params array leaves Value empty instead of throwing.
            if (null != value)
            {
                // Null entries are dropped, so passing key with ("a", null, "b") yields a Value
                // holding two items.
                foreach (var v in value.Where(v => (null != v)))
                {
                    Value.Add(v);
                }
            }
            // New lines start out shown.
            Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Value is not created by this overload and stays null.
        /// </summary>
        public SummaryLineViewModel(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// For Use in XAML only.
        /// </summary>
        [Obsolete("This constructor is only for use in XAML for layout purposes")]
        public SummaryLineViewModel()
            : this(new UnityContainer())
        {
        }

        public bool TrimText
        {
            get { return PropertyBag.Get(() => TrimText); }
            set { PropertyBag.Set(() => TrimText, value); }
        }

        public Object Key
        {
            get { return PropertyBag.Get(() => Key); }
            set { PropertyBag.Set(() => Key, value); }
        }

        /// <summary>
        /// Only the constructor assigns this collection, so bindings see later additions to the
        /// same instance.
        /// </summary>
        public ObservableCollection<Object> Value { get; private set; }

        public Visibility Visibility
        {
            get { return PropertyBag.Get(() => Visibility); }
            set { PropertyBag.Set(() => Visibility, value); }
        }
    }
}
