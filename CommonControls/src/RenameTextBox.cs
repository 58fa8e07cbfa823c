/*
 * Text box for in-place renaming. Setting IsRenaming to true collapses the Replaces element and
 * shows the box, then fills in InitialText, focuses and selects it, and starts listening for
 * Enter, Escape and loss of focus. Enter or losing focus ends the session and runs RenameCommand
 * with the text; Escape ends it and runs AbortCommand. Ending resets IsRenaming to false, which
 * swaps the visibility back. If RenameCommand cannot execute when renaming starts, IsRenaming is
 * flipped straight back to false.
 */
namespace Obrotro.Console.CommonControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class RenameTextBox : TextBox
    {
        /// <summary>
        /// Text loaded into the box each time renaming starts; null becomes an empty string.
        /// </summary>
        public static readonly DependencyProperty InitialTextProperty =
            DependencyProperty.Register("InitialText", typeof(string),
                typeof(RenameTextBox), new UIPropertyMetadata((string)null));

        public string InitialText
        {
            get
            {
                return (string)GetValue(InitialTextProperty);
            }
            set
            {
                SetValue(InitialTextProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true, but WPF runs the change callback only on an actual change, so a box
        /// whose value is never set starts with no handlers and no visibility swap. It binds
        /// two-way by default, so the bound source sees the control resetting it to false.
        /// </summary>
        public static readonly DependencyProperty IsRenamingProperty =
            DependencyProperty.Register("IsRenaming", typeof(bool),
                typeof(RenameTextBox), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsRenamingChanged));

        public bool IsRenaming
        {
            get
            {
                return (bool)GetValue(IsRenamingProperty);
            }
            set
            {
                SetValue(IsRenamingProperty, value);
            }
        }

        /// <summary>
        /// CanExecute is asked with a null parameter, while Execute receives the edited Text.
        /// </summary>
        public static readonly DependencyProperty RenameCommandProperty =
            DependencyProperty.Register("RenameCommand", typeof(ICommand),
                typeof(RenameTextBox), new UIPropertyMetadata((ICommand)null));

        public ICommand RenameCommand
        {
            get
            {
                return (ICommand)GetValue(RenameCommandProperty);
            }
            set
            {
                SetValue(RenameCommandProperty, value);
            }
        }

        public static readonly DependencyProperty AbortCommandProperty =
            DependencyProperty.Register("AbortCommand", typeof(ICommand),
                typeof(RenameTextBox), new UIPropertyMetadata((ICommand)null));

        public ICommand AbortCommand
        {
            get
            {
                return (ICommand)GetValue(AbortCommandProperty);
            }
            set
            {
                SetValue(AbortCommandProperty, value);
            }
        }

        /// <summary>
        /// Element collapsed while the box is shown and shown again when renaming ends; when it is
        /// null, only the box's own visibility changes.
        /// </summary>
        public static readonly DependencyProperty ReplacesProperty =
            DependencyProperty.Register("Replaces", typeof(UIElement),
                typeof(RenameTextBox), new UIPropertyMetadata((UIElement)null));

        public UIElement Replaces
        {
            get
            {
                return (UIElement)GetValue(ReplacesProperty);
            }
            set
            {
                SetValue(ReplacesProperty, value);
            }
        }

        private static void OnIsRenamingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (RenameTextBox)d;
            if (textBox.IsRenaming)
            {
                var renameCommand = textBox.RenameCommand;
                // Refuses to start when a rename command exists but cannot execute. Setting false
                // re-enters this callback through the false branch, which shows Replaces again and
                // collapses the box. With no command at all, renaming starts.
                if (renameCommand != null && !renameCommand.CanExecute(null))
                {
                    textBox.IsRenaming = false;
                }
                else
                {
                    // The first argument is shown and the second collapsed.
                    SetVisibility(textBox, textBox.Replaces);
                    textBox.StartRename();
                }
            }
            else
            {
                // Unsubscribing here too covers IsRenaming being set to false from outside rather
                // than through EndRename.
                textBox.LostFocus -= TextBoxLostFocus;
                textBox.KeyDown -= TextBoxKeyDown;
                SetVisibility(textBox.Replaces, textBox);
            }
        }

        /// <summary>
        /// Collapses first, then shows; a null argument is skipped.
        /// </summary>
        private static void SetVisibility(UIElement makeVisible, UIElement makeInvisible)
        {
            if (makeInvisible != null)
            {
                makeInvisible.Visibility = Visibility.Collapsed;
            }
            if (makeVisible != null)
            {
                makeVisible.Visibility = Visibility.Visible;
            }
        }

        private static void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            var renameTextBox = (RenameTextBox)sender;
            switch (e.Key)
            {
                case Key.Return:
                    renameTextBox.ExecuteRename();
                    // Marked handled so Enter and Escape go no further; all other keys pass on to
                    // the text box.
                    e.Handled = true;
                    break;
                case Key.Escape:
                    renameTextBox.AbortRename();
                    e.Handled = true;
                    break;
            }
        }

        private static void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = (RenameTextBox)sender;
            // Losing focus commits the rename just as Enter does.
            textBox.ExecuteRename();
        }

        private void StartRename()
        {
            Text = InitialText ?? string.Empty;
            Focus();
            SelectAll();
            // Subscribed once per rename session and removed again in EndRename or when IsRenaming
            // goes false.
            LostFocus += TextBoxLostFocus;
            KeyDown += TextBoxKeyDown;
        }

        private void EndRename()
        {
            // Handlers are removed before IsRenaming changes, so nothing raised during the
            // visibility swap reaches TextBoxLostFocus or TextBoxKeyDown, and a commit cannot run
            // twice in one session.
            LostFocus -= TextBoxLostFocus;
            KeyDown -= TextBoxKeyDown;

            IsRenaming = false;
        }

        private void ExecuteRename()
        {
            // Renaming ends first, so by the time the command runs the box is collapsed and
            // IsRenaming is false; the command still receives the text the user typed.
            EndRename();
            var renameCommand = RenameCommand;
            if (renameCommand != null && renameCommand.CanExecute(null))
            {
                renameCommand.Execute(Text);
            }
        }

        private void AbortRename()
        {
            EndRename();
            // Like the rename path, the abort command runs after the box has closed, and it
            // receives null.
            var abortCommand = AbortCommand;
            if (abortCommand != null && abortCommand.CanExecute(null))
            {
                abortCommand.Execute(null);
            }
        }
    }
}
