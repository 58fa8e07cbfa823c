/*
 * Turns a result count, a current result index and a page size into a "page X of Y" text and a
 * window of numbered page buttons for a templated WPF control. Setting any of those three
 * properties calls UpdateControlsState, which centres up to eleven buttons on the current page. It
 * replaces SearchButtons only when the page or the window moved. All navigation, from the first
 * and last commands built in the constructor and from each page button, goes through
 * GoToPageCommand with a zero-based page number. A focus flag set before navigating is consumed by
 * the next rebuild, which marks the current page's button to take focus.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.CommonControls.Mmc.Search.ViewModel;

namespace Obrotro.Console.CommonControls.Mmc
{
   public class ListViewPagerControl : Control
   {
      #region DependencyProperties

      public static readonly DependencyProperty FirstPageCommandProperty =
         DependencyProperty.Register(
            "FirstPageCommand", typeof(ICommand),
            typeof(ListViewPagerControl), new UIPropertyMetadata(null));

      public static readonly DependencyProperty LastPageCommandProperty =
         DependencyProperty.Register(
            "LastPageCommand", typeof(ICommand), typeof(ListViewPagerControl),
            new UIPropertyMetadata(null));

      public static readonly DependencyProperty SearchButtonsProperty =
         DependencyProperty.Register(
            "SearchButtons", typeof(IList<SearchPagerButtonViewModel>),
            typeof(ListViewPagerControl), new UIPropertyMetadata(null));

      /// <summary>
      /// Changes to the result count, the index or the page size all recompute the pager through
      /// UpdateControlsState.
      /// </summary>
      public static readonly DependencyProperty TotalNumberOfResultsProperty =
         DependencyProperty.Register(
            "TotalNumberOfResults", typeof(int), typeof(ListViewPagerControl),
            new UIPropertyMetadata(0, (d, e) =>
               {
                  var searchPagerControl = (ListViewPagerControl)d;
                  searchPagerControl.UpdateControlsState();
               }));

      public static readonly DependencyProperty CurrentResultIndexProperty =
         DependencyProperty.Register(
            "CurrentResultIndex", typeof(int), typeof(ListViewPagerControl),
            new UIPropertyMetadata(0, (d, e) =>
               {
                  var searchPagerControl = (ListViewPagerControl)d;
                  searchPagerControl.UpdateControlsState();
               }));

      /// <summary>
      /// This metadata takes only the callback, so the property's default is the int default of
      /// zero.
      /// </summary>
      public static readonly DependencyProperty NumberOfResultsPerPageProperty =
         DependencyProperty.Register(
            "NumberOfResultsPerPage", typeof(int), typeof(ListViewPagerControl),
            new UIPropertyMetadata((d, e) =>
               {
                  var searchPagerControl = (ListViewPagerControl)d;
                  searchPagerControl.UpdateControlsState();
               }));

      public static readonly DependencyProperty GoToPageCommandProperty =
         DependencyProperty.Register(
            "GoToPageCommand", typeof(ICommand), typeof(ListViewPagerControl),
            new UIPropertyMetadata(null));

      public static readonly DependencyProperty PageTextProperty =
         DependencyProperty.Register(
            "PageText", typeof(string), typeof(ListViewPagerControl),
            new UIPropertyMetadata(null));

      public static readonly DependencyProperty SelectAllCommandProperty =
         DependencyProperty.Register(
            "SelectAllCommand", typeof(ICommand), typeof(ListViewPagerControl),
            new UIPropertyMetadata(null));

      /// <summary>
      /// Points the default style key at this type, so the control's look comes from the theme
      /// style registered for ListViewPagerControl.
      /// </summary>
      static ListViewPagerControl()
      {
         DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ListViewPagerControl),
            new FrameworkPropertyMetadata(typeof(ListViewPagerControl)));
      }

      public ListViewPagerControl()
      {
         // Fills FirstPageCommand and LastPageCommand with the control's own commands; their
         // public setters can replace them later.
         CreateCommands();
      }

      /// <summary>
      /// Number of page buttons shown on either side of the current page, giving a window of up to
      /// eleven buttons.
      /// </summary>
      private const int NoPagesOnEachSide = 5;

      /// <summary>
      /// Window and page from the last rebuild; starting at -1 makes the first call with at least
      /// one page build the buttons.
      /// </summary>
      private int _previousFirstButton = -1;
      private int _previousLastButton = -1;
      private int _previousCurrentPage = -1;
      private SimpleCommand _simpleFirstPageCommand;
      private SimpleCommand _simpleLastPageCommand;
      /// <summary>
      /// Set before a navigation so the next rebuild marks the current page's button with
      /// ShouldFocus; cleared once that rebuild runs.
      /// </summary>
      private bool _focusCurrentPage;

      private void CreateCommands()
      {
         _simpleFirstPageCommand = new SimpleCommand(() => FirstPage(true));
         _simpleLastPageCommand = new SimpleCommand(() => LastPage(true));

         FirstPageCommand = _simpleFirstPageCommand;
         LastPageCommand = _simpleLastPageCommand;
      }

      /// <summary>
      /// Example: 25 results at 10 per page give TotalPages 3, so this requests page 2.
      /// </summary>
      private void LastPage(bool focusButton)
      {
         var lastPage = TotalPages - 1;
         _focusCurrentPage = focusButton;
         CallGoPageCommand(lastPage);
      }

      private void FirstPage(bool focusButton)
      {
         _focusCurrentPage = focusButton;
         CallGoPageCommand(0);
      }

      /// <summary>
      /// Does nothing when no GoToPageCommand is set; CanExecute is not consulted before Execute.
      /// </summary>
      private void CallGoPageCommand(int page)
      {
         var pageCommand = GoToPageCommand;
         if (pageCommand != null)
         {
            pageCommand.Execute(page);
         }
      }

      private void UpdateControlsState()
      {
         // With no pages, PageText and SearchButtons keep whatever they held before.
         if (TotalPages <= 0)
         {
            return;
         }

         // CurrentPage is zero-based, so one is added for the displayed text.
         PageText = ControlResources.ListViewPagerControl_PageXOfY(CurrentPage + 1, TotalPages);

         // lastbutton is an exclusive end. Example with TotalPages 20: current page 7 gives first
         // 2 and end 13, so the buttons cover pages 2 to 12.
         var firstbutton = Math.Max(CurrentPage - NoPagesOnEachSide, 0);
         var lastbutton = firstbutton + (NoPagesOnEachSide * 2) + 1;

         // Near the end the window slides left instead of shrinking. Example: current page 18 of
         // 20 gives first 13 and end 24; delta 4 moves first to 9 and end to 20, so the buttons
         // cover pages 9 to 19. With fewer than eleven pages, first clamps to 0 and every page
         // gets a button.
         if (lastbutton > TotalPages - 1)
         {
            var delta = lastbutton - TotalPages;
            firstbutton = Math.Max(0, firstbutton - delta);
            lastbutton = TotalPages;
         }

         // Skips replacing the list when a change, such as a new result count, leaves the page and
         // the window as they were; the focus flag then stays set.
         if (_previousCurrentPage == CurrentPage &&
            _previousFirstButton == firstbutton &&
            _previousLastButton == lastbutton)
         {
            // nothing to do...
            return;
         }

         _previousCurrentPage = CurrentPage;
         _previousFirstButton = firstbutton;
         _previousLastButton = lastbutton;

         // A new list is assigned each time instead of editing the old one in place.
         SearchButtons =
            Enumerable.Range(firstbutton, lastbutton - firstbutton)
               .Select(x => CreateSearchButton(x, x == CurrentPage, _focusCurrentPage))
               .ToList();

         // The focus request is used by one rebuild only.
         _focusCurrentPage = false;
      }

      /// <summary>
      /// The button text is the one-based page number in invariant digits; only the current page's
      /// button can be flagged to take focus.
      /// </summary>
      private SearchPagerButtonViewModel CreateSearchButton(int pageNumber, bool isCurrentPage, bool focusCurrentPage)
      {
         var button = new SearchPagerButtonViewModel
         {
            Text = (pageNumber + 1).ToString(CultureInfo.InvariantCulture),
            Command = new SimpleCommand(() =>
               {
                  // Requests focus on the current page's button at the next rebuild.
                  CallGoPageCommand(pageNumber);
                  _focusCurrentPage = true;
               }),
            IsCurrentPage = isCurrentPage,
            ShouldFocus = isCurrentPage ? focusCurrentPage : false
         };

         return button;
      }

      private int CurrentPage
      {
         // Example with 10 results per page: indexes 0 to 9 give page 0, and indexes 10 to 19 give
         // page 1.
         get { return CurrentResultIndex / NumberOfResultsPerPage; }
      }

      private int TotalPages
      {
         // Rounds up, so a partly filled last page still counts: 25 results at 10 per page give 3.
         get { return (int)Math.Ceiling((double)TotalNumberOfResults / NumberOfResultsPerPage); }
      }

      #endregion

      #region Properties

      public ICommand FirstPageCommand
      {
         get { return (ICommand)GetValue(FirstPageCommandProperty); }
         set { SetValue(FirstPageCommandProperty, value); }
      }

      public ICommand LastPageCommand
      {
         get { return (ICommand)GetValue(LastPageCommandProperty); }
         set { SetValue(LastPageCommandProperty, value); }
      }

      public IList<SearchPagerButtonViewModel> SearchButtons
      {
         get { return (IList<SearchPagerButtonViewModel>)GetValue(SearchButtonsProperty); }
         // The setter is private; the control fills this list itself in UpdateControlsState.
         private set { SetValue(SearchButtonsProperty, value); }
      }

      public int TotalNumberOfResults
      {
         get { return (int)GetValue(TotalNumberOfResultsProperty); }
         set { SetValue(TotalNumberOfResultsProperty, value); }
      }

      public int CurrentResultIndex
      {
         get { return (int)GetValue(CurrentResultIndexProperty); }
         set { SetValue(CurrentResultIndexProperty, value); }
      }

      public int NumberOfResultsPerPage
      {
         get { return (int)GetValue(NumberOfResultsPerPageProperty); }
         set { SetValue(NumberOfResultsPerPageProperty, value); }
      }

      /// <summary>
      /// Every navigation path in this control passes a zero-based page number as the parameter.
      /// </summary>
      public ICommand GoToPageCommand
      {
         get { return (ICommand)GetValue(GoToPageCommandProperty); }
         set { SetValue(GoToPageCommandProperty, value); }
      }

      public string PageText
      {
         get { return (string)GetValue(PageTextProperty); }
         set { SetValue(PageTextProperty, value); }
      }

      public ICommand SelectAllCommand
      {
         get { return (ICommand)GetValue(SelectAllCommandProperty); }
         set { SetValue(SelectAllCommandProperty, value); }
      }

      #endregion
   }
}
