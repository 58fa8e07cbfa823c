/*
 * A list view item that records whether its data context is a group header and shows this through
 * IsGroupHeader, and it has its own default style. On a header row, Right expands the group and
 * Left collapses it, and both keys are consumed in the preview phase. On other rows the override
 * returns without calling the base handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.ListControls
{
    public class ObrotroListViewItem : ListViewItem
    {
        public static readonly DependencyProperty IsGroupHeaderProperty =
              DependencyProperty.Register(
                "IsGroupHeader",
                typeof(bool),
                typeof(ObrotroListViewItem),
                new UIPropertyMetadata(false));

        private IGroupHeader _groupHeader;

        static ObrotroListViewItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ObrotroListViewItem),
                                                     new FrameworkPropertyMetadata(typeof(ObrotroListViewItem)));
        }

        public ObrotroListViewItem()
        {
            DataContextChanged += ObrotroListViewItemDataContextChanged;
        }

        /// <summary>
        /// Recomputed on every data context change, so a reused container switches correctly
        /// between header and ordinary item.
        /// </summary>
        private void ObrotroListViewItemDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _groupHeader = e.NewValue as IGroupHeader;
            IsGroupHeader = _groupHeader != null;
        }

        /// <summary>
        /// Setting Handled in the preview phase keeps the matching KeyDown from reaching handlers
        /// that ignore handled events.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (!IsGroupHeader)
                return;

            if (e.Key == Key.Right)
            {
                _groupHeader.IsExpanded = true;
                e.Handled = true;
            }
            
            if (e.Key == Key.Left)
            {
                _groupHeader.IsExpanded = false;
                e.Handled = true;
            }
        }

        public bool IsGroupHeader {
            get { return (bool)GetValue(IsGroupHeaderProperty); }
            set { SetValue(IsGroupHeaderProperty, value); }
        }
    }
}
