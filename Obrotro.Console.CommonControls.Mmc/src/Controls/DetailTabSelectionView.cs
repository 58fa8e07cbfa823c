/*
 * A WPF templated control that displays a list view with a header, grid view columns, a selection
 * mode and an optional footer bar, and hands the template list view's SelectedItems collection to
 * its DataContext when that object is an ISelectableItemsDetailsTabViewModel. The template and the
 * DataContext can arrive in either order, so there are two paths to the hand-off. Applying the
 * template finds PART_ListView and pushes its selection to the current DataContext through the
 * MainListView setter. A DataContext change pushes the selection of an already-found list view to
 * the new view model. The dependency properties are plain wrappers with no change callbacks.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Obrotro.Console.CommonControls.Mmc.Controls
{
    public class DetailTabSelectionView : ObrotroUserControl
    {
        /// <summary>
        /// Registered without a default value, so Header is null until set.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(UIElement), typeof(DetailTabSelectionView), new UIPropertyMetadata());
        public static readonly DependencyProperty GridViewProperty = DependencyProperty.Register("GridView", typeof(GridView), typeof(DetailTabSelectionView));
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(DetailTabSelectionView));
        public static readonly DependencyProperty FooterBarProperty = DependencyProperty.Register("FooterBar", typeof(object), typeof(DetailTabSelectionView), new UIPropertyMetadata());
        /// <summary>
        /// Defaults to false, so the footer bar is hidden unless a caller sets it.
        /// </summary>
        public static readonly DependencyProperty ShowFooterBarProperty = DependencyProperty.Register("ShowFooterBar", typeof(bool), typeof(DetailTabSelectionView), new UIPropertyMetadata(false));
        /// <summary>
        /// Stays null until OnApplyTemplate runs, and also when the template has no usable
        /// PART_ListView.
        /// </summary>
        private ListView _mainListView;

        static DetailTabSelectionView()
        {
            // Points the default style key at this type, so the theme style for
            // DetailTabSelectionView supplies the template that OnApplyTemplate searches for
            // PART_ListView.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DetailTabSelectionView), new FrameworkPropertyMetadata(typeof(DetailTabSelectionView)));
        }

        public DetailTabSelectionView()
        {
            // Covers the case where the DataContext is set or replaced after the template has
            // already been applied.
            DataContextChanged += DataContextChangedHandler;
        }

        private ListView MainListView
        {
            get
            {
                return _mainListView;
            }

            // Setting the list view is the moment its SelectedItems collection is passed to the
            // current view model. A null value only clears the field, and a DataContext of any
            // other type is ignored.
            set
            {
                _mainListView = value;

                if (_mainListView != null)
                {
                    ISelectableItemsDetailsTabViewModel viewModel = DataContext as ISelectableItemsDetailsTabViewModel;

                    if (viewModel != null)
                    {
                        viewModel.SetSelectionList(_mainListView.SelectedItems);
                    }
                }
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The "as" cast yields null when the part is missing or is not a ListView, and the
            // setter then makes no call on the view model.
            MainListView = Template.FindName("PART_ListView", this) as ListView;
        }

        private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            // When the DataContext is cleared, no call is made on either the old or the new
            // object.
            if (e.NewValue != null)
            {
                ISelectableItemsDetailsTabViewModel viewModel = e.NewValue as ISelectableItemsDetailsTabViewModel;

                // Before the template is applied MainListView is null, so nothing is passed here;
                // the setter does it once the template is applied.
                if (viewModel != null && MainListView != null)
                {
                    viewModel.SetSelectionList(MainListView.SelectedItems);
                }
            }
        }

        #region Properties & Dependency Properties

        public UIElement Header
        {
            get
            {
                return (UIElement)this.GetValue(HeaderProperty);
            }

            set
            {
                this.SetValue(HeaderProperty, value);
            }
        }

        public GridView GridView
        {
            get
            {
                return (GridView)this.GetValue(GridViewProperty);
            }

            set
            {
                this.SetValue(GridViewProperty, value);
            }
        }

        public SelectionMode SelectionMode
        {
            get
            {
                return (SelectionMode)this.GetValue(SelectionModeProperty);
            }

            set
            {
                this.SetValue(SelectionModeProperty, value);
            }
        }

        public object FooterBar
        {
            get
            {
                return this.GetValue(FooterBarProperty);
            }

            set
            {
                this.SetValue(FooterBarProperty, value);
            }
        }

        public bool ShowFooterBar
        {
            get
            {
                return (bool)GetValue(ShowFooterBarProperty);
            }

            set
            {
                SetValue(ShowFooterBarProperty, value);
            }
        }

        #endregion
    }
}
