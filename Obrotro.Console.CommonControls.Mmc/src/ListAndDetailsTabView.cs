/*
 * Hosts a templated list view and keeps it connected to whatever view model is the DataContext.
 * The template and the DataContext can arrive in either order, so both OnApplyTemplate and the
 * DataContext handler hand the list to the view model and run SetupColumnManager. That way the
 * list and the view model end up sharing one column manager either way. OnApplyTemplate also sends
 * context-menu opening to the view model and pushes SortableType onto the list. The DataContext
 * handler adds an F5 key binding to the view model's refresh command.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Obrotro.Console.CommonControls.ListControls;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc
{
    public class ListAndDetailsTabView : HeaderedContentControl
    {
        /// <summary>
        /// Both part names must exist in the control template; OnApplyTemplate throws
        /// InvalidOperationException if either is absent.
        /// </summary>
        public const string PartListViewMenu = "PART_ListViewMenu";
        public const string PartListView = "PART_ListView";
        /// <summary>
        /// Backing field for MainListView. It stays null until OnApplyTemplate finds the list part,
        /// so SortableTypeChanged and SetupColumnManager do nothing before then.
        /// </summary>
        private ObrotroListView _mainListView;

        /// <summary>
        /// The change callback copies the value to the list view only once it exists. If the value
        /// is set earlier, OnApplyTemplate copies it when the template is applied.
        /// </summary>
        public static readonly DependencyProperty SortableTypeProperty =
            DependencyProperty.Register("SortableType", typeof(Type), typeof(ListAndDetailsTabView),
                                        new UIPropertyMetadata(null, SortableTypeChanged));



        /// <summary>
        /// Plain value with no change callback; no method in this class reads it.
        /// </summary>
        public static readonly DependencyProperty GridViewProperty =
            DependencyProperty.Register("GridView", typeof(GridView), typeof(ListAndDetailsTabView));

        /// <summary>
        /// Defaults to SelectionMode.Single when nothing sets it.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            "SelectionMode", typeof (SelectionMode), typeof (ListAndDetailsTabView),
            new PropertyMetadata(SelectionMode.Single));

        /// <summary>
        /// Registered without metadata, so the default is the enum's zero value,
        /// Visibility.Visible.
        /// </summary>
        public static readonly DependencyProperty DetailsVisibilityProperty =
            DependencyProperty.Register("DetailsVisibility", typeof(Visibility), typeof(ListAndDetailsTabView));

        public static readonly DependencyProperty ListViewFooterProperty =
            DependencyProperty.Register(
                "ListViewFooter", typeof(object), typeof(ListAndDetailsTabView), new UIPropertyMetadata(null));

        public static readonly DependencyProperty LeftPanelContentProperty
            = DependencyProperty.Register(
                "LeftPanelContent", typeof(object), typeof(ListAndDetailsTabView), new PropertyMetadata(null));

        /// <summary>
        /// Overriding the default style key makes WPF look up the theme style keyed by this type,
        /// which is where the template and its PART_ names come from.
        /// </summary>
        static ListAndDetailsTabView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ListAndDetailsTabView), new FrameworkPropertyMetadata(typeof(ListAndDetailsTabView)));
        }

        public ListAndDetailsTabView()
        {
            // Subscribed in the constructor so that view models assigned after the template was
            // applied still get the list view and the F5 binding.
            DataContextChanged += ListAndDetailsDataContextChanged;
        }

        /// <summary>
        /// Setting a non-null list also passes it to the current view model, if the DataContext
        /// implements IListAndDetailsResultPaneTabViewModel. Setting null only clears the field;
        /// the view model is not told.
        /// </summary>
        protected ObrotroListView MainListView
        {
            get
            {
                return _mainListView;
            }
            set
            {
                var listView = value;
                _mainListView = listView;

                if (listView != null)
                {
                    var viewModel = DataContext as IListAndDetailsResultPaneTabViewModel;
                    if (viewModel != null)
                    {
                        viewModel.SetListView(listView);
                    }
                }
            }
        }

        #region Control Overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The as-cast yields null if the named element is missing or is not an
            // ObrotroListView, and either case leads to the exception below.
            MainListView = Template.FindName(PartListView, this) as ObrotroListView;

            if (MainListView == null)
            {
                throw new InvalidOperationException(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, "List view menu {0} is missing", PartListView));
            }

            // Only the menu's presence is checked here. It is later identified to the view model
            // by its name in ShouldShowContextMenu.
            var menu = Template.FindName(PartListViewMenu, this);

            if (menu == null)
            {
                throw new InvalidOperationException(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, "List view menu {0} is missing", PartListViewMenu));
            }

            // The view model fills the menu as it opens; a false answer keeps it closed.
            MainListView.ContextMenuOpening += (sender, e) =>
            {
                var owner = DataContext as IContextMenuOwner;
                // Handled = true stops the menu from opening. When the DataContext is not an
                // IContextMenuOwner, Handled stays false and the menu opens normally.
                e.Handled = owner != null && !owner.ShouldShowContextMenu(PartListViewMenu, e.OriginalSource);
            };

            // Covers a SortableType that was set before the template existed, when
            // SortableTypeChanged had no list to update.
            if (MainListView != null && SortableType != null)
            {
                MainListView.SortableType = SortableType;
            }

            // Runs after the list is found, because SetupColumnManager does nothing without
            // MainListView.
            SetupColumnManager();
        }

        #endregion

        #region Event Handlers


        /// <summary>
        /// A null DataContext or one that is not IListAndDetailsResultPaneTabViewModel is ignored.
        /// If the template is not applied yet, the list handover and column setup happen later in
        /// OnApplyTemplate.
        /// </summary>
        private void ListAndDetailsDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                var viewModel = e.NewValue as IListAndDetailsResultPaneTabViewModel;
                if (viewModel != null)
                {
                    //set the global F5 / Refresh command

                    var command = new KeyBinding(viewModel.RefreshCommand, Key.F5, ModifierKeys.None);
                    // Added to this control's InputBindings, so F5 runs the view model's
                    // RefreshCommand whenever focus is inside the control.
                    InputBindings.Add(command);

                    if (MainListView != null)
                    {
                        viewModel.SetListView(MainListView);
                        SetupColumnManager();
                    }
                }
            }
        }

        #endregion

        #region Dependency Properties

        public Type SortableType
        {
            get { return (Type)GetValue(SortableTypeProperty); }
            set { SetValue(SortableTypeProperty, value); }
        }

        public GridView GridView
        {
            get { return (GridView)GetValue(GridViewProperty); }
            set { SetValue(GridViewProperty, value); }
        }

        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public Visibility DetailsVisibility
        {
            get { return (Visibility)GetValue(DetailsVisibilityProperty); }
            set { SetValue(DetailsVisibilityProperty, value); }
        }

        public object ListViewFooter
        {
            get { return (object)GetValue(ListViewFooterProperty); }
            set { SetValue(ListViewFooterProperty, value); }
        }

        public object LeftPanelContent
        {
            get { return GetValue(LeftPanelContentProperty); }
            set { SetValue(LeftPanelContentProperty, value); }
        }
        #endregion

        /// <summary>
        /// Keeps one ColumnManager shared between the list and an IConfigurableColumns view model.
        /// If the view model has a manager, the list is moved onto it. Otherwise the view model
        /// adopts the manager already attached to the list. With neither, nothing happens.
        /// </summary>
        private void SetupColumnManager()
        {
            if (MainListView != null)
            {
                var configurableColumns = DataContext as IConfigurableColumns;
                if (configurableColumns != null)
                {
                    var manager = configurableColumns.ColumnManager;
                    if (manager != null)
                    {
                        var existingManager = (ColumnManager)MainListView.GetValue(ColumnManager.ColumnManagerProperty);
                        if (existingManager != null)
                        {
                            // The old manager drops the list first so it no longer tracks a list
                            // that is about to belong to another manager.
                            existingManager.RemoveListView(MainListView);
                        }
                        MainListView.SetValue(ColumnManager.ColumnManagerProperty, manager);
                        manager.AddListView(MainListView);
                    }
                    else
                    {
                        // The view model has no manager, so it takes the one the list already
                        // carries; both then refer to the same instance.
                        manager = MainListView.GetValue(ColumnManager.ColumnManagerProperty) as ColumnManager;

                        if (manager != null)
                        {
                            configurableColumns.SetColumnManager(manager);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Static callback shared by all instances. The sender is cast back to reach that
        /// instance's list, and nothing happens while the list is still null.
        /// </summary>
        private static void SortableTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ListAndDetailsTabView = d as ListAndDetailsTabView;

            if (ListAndDetailsTabView != null && ListAndDetailsTabView._mainListView != null)
            {
                ListAndDetailsTabView._mainListView.SortableType = (Type)e.NewValue;
            }
        }
    }
}
