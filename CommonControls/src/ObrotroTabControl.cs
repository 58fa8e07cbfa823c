/*
 * Lets a tab validator refuse a tab switch and puts the old tab back when it does. The override
 * reads the tab being left from the change event, asks the validator about the move from that tab
 * to the new SelectedIndex, and on a refusal sets SelectedIndex back under a guard flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A tab control whose tab changes can be vetoed by a <see cref="ITabValidator"/>.
    /// </summary>
    public class ObrotroTabControl : TabControl
    {
        public static readonly DependencyProperty TabValidatorProperty = DependencyProperty.Register(
            "TabValidator", typeof(ITabValidator), typeof(ObrotroTabControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Set only while a refused change is being undone, so the nested selection change that the
        /// undo raises is neither validated nor passed on.
        /// </summary>
        private bool _revertingSelection;

        static ObrotroTabControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ObrotroTabControl), new FrameworkPropertyMetadata(typeof(ObrotroTabControl)));
        }

        public ITabValidator TabValidator
        {
            get { return (ITabValidator)GetValue(TabValidatorProperty); }
            set { SetValue(TabValidatorProperty, value); }
        }

        /// <summary>
        /// A change the validator refuses is undone, and the change event is not passed on.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (_revertingSelection)
            {
                return;
            }

            // The first selection has nothing removed, so it is never sent to the validator.
            if (TabValidator != null && e.RemovedItems.Count > 0)
            {
                // For example, going from tab 1 to tab 3 gives oldTab 1 and SelectedIndex 3; on a
                // refusal SelectedIndex goes back to 1.
                int oldTab = Items.IndexOf(e.RemovedItems[0]);
                if (!TabValidator.ValidateTab(this, new TabValidationEventArgs(oldTab, SelectedIndex)))
                {
                    _revertingSelection = true;
                    try
                    {
                        SelectedIndex = oldTab;
                    }
                    finally
                    {
                        // Cleared in finally, so an exception during the undo does not leave every
                        // later change ignored.
                        _revertingSelection = false;
                    }
                    return;
                }
            }

            base.OnSelectionChanged(e);
        }
    }
}
