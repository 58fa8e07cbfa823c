/*
 * Backs a message dialog: each public constructor builds an ErrorViewModel from a message or an
 * exception and passes it to one private constructor, which wires every button command and stores
 * the shared dialog state. A button press records its identity in Button and then calls
 * Close(false), so callers read Button after the dialog ends. Three button modes exist: the
 * standard sets chosen by DialogContentControlButton, a single extra custom button guarded by an
 * optional callback, and a list of custom buttons identified by index. GenerateClipboardText
 * renders the same state as text for the copy command.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.ErrorHandling;
using Obrotro.Console.CommonControls.Services;
using Obrotro.Console.Common.ErrorReport;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.MessageDialog
{
    public class MessageDialogViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// Optional gate for the single custom button; it stays null when the constructor that
        /// takes customButtonHandler is not used.
        /// </summary>
        private readonly Func<bool> _customButtonHandler;
        /// <summary>
        /// Source of the content, details text, error id and error-report commands; the private
        /// constructor rejects null, so this is set in every instance.
        /// </summary>
        private readonly ErrorViewModel _error;
        /// <summary>
        /// Filled only by the constructor that takes a list of button texts; the list order gives
        /// the index reported in Button.
        /// </summary>
        private readonly IList<DialogContentControlCustomButton> _customButtons = new List<DialogContentControlCustomButton>();

        /// <summary>
        /// Starts collapsed; only the exception constructor can make it visible.
        /// </summary>
        private Visibility _detailsVisibility = Visibility.Collapsed;

        /// <summary>
        /// Every public constructor chains here, so the command wiring and the null check on error
        /// run for each dialog.
        /// </summary>
        private MessageDialogViewModel(IUnityContainer container, string title, DialogContentControlButton buttons, MessageDialogIcon icon, ErrorViewModel error)
            : base(container, true)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }

            // The details, error-article and error-report commands are taken straight from the
            // error view model rather than built here.
            DetailsButtonCommand = error.ShowErrorDetailsCommand;

            // Each standard command stores its matching MessageDialogButton value in Button and
            // then closes the dialog.
            OkCommand = new SimpleCommand(() => ButtonPressed(MessageDialogButton.Ok));
            CancelCommand = new SimpleCommand(() => ButtonPressed(MessageDialogButton.Cancel));
            CloseCommand = new SimpleCommand(() => ButtonPressed(MessageDialogButton.Close));
            YesCommand = new SimpleCommand(() => ButtonPressed(MessageDialogButton.Yes));
            NoCommand = new SimpleCommand(() => ButtonPressed(MessageDialogButton.No));
            RetryCommand = new SimpleCommand(() => ButtonPressed(MessageDialogButton.Retry));
            // Copies the text built by GenerateClipboardText, which reads InfoIcon, Buttons and
            // CustomButtons; CustomButtonText is set by its constructor only after this line, but
            // the lambda reads it later when the command runs.
            CopyCommand = new SimpleCommand(() => Clipboard.SetText(GenerateClipboardText()));
            CustomButtonCommand = new SimpleCommand(CustomButtonHandler);
            LaunchErrorReportCommand = error.LaunchErrorArticleCommand;
            ShowErrorReportCommand = error.ShowErrorReportCommand;
            ErrorReportingEnabled = error.ErrorReportingEnabled;

            Title = title;
            _error = error;
            InfoIcon = icon;
            Buttons = buttons;
            // This result replaces the value copied from error.ErrorReportingEnabled a few lines
            // above, so it is the one the property exposes.
            ErrorReportingEnabled = ErrorReport.IsErrorReportingEnabled();
        }

        public MessageDialogViewModel(IUnityContainer container, string title, object message, DialogContentControlButton buttons, MessageDialogIcon icon)
            : this(container, title, buttons, icon, new ErrorViewModel(container, message, typeof(MessageDialogViewModel)))
        {
        }

        /// <summary>
        /// Adds one extra button shown next to the standard set; CustomButtonVisibility is Visible
        /// only when customButton is not null.
        /// </summary>
        public MessageDialogViewModel(IUnityContainer container, string title, object message, string customButton, Func<bool> customButtonHandler, DialogContentControlButton buttons, MessageDialogIcon icon)
            : this(container, title, buttons, icon, new ErrorViewModel(container, message, typeof(MessageDialogViewModel)))
        {
            CustomButtonText = customButton;
            _customButtonHandler = customButtonHandler;
        }

        public MessageDialogViewModel(IUnityContainer container, string title, Exception exception, DialogContentControlButton buttons, MessageDialogIcon icon)
            : this(container, title, buttons, icon, new ErrorViewModel(container, exception))
        {
            // Details are shown only when the exception produced details text and the error view
            // model says the report should be offered.
            if (_error.DetailsText != null && _error.ShouldShowErrorReport)
            {
                DetailsVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Buttons is forced to Custom so the view and GenerateClipboardText use CustomButtons
        /// instead of a standard set.
        /// </summary>
        public MessageDialogViewModel(IUnityContainer container, string title, object message, IEnumerable<string> customButton, int defaultButton, MessageDialogIcon icon)
            : this(container, title, DialogContentControlButton.Custom, icon, new ErrorViewModel(container, message, typeof(MessageDialogViewModel)))
        {
            var i = 0;
            foreach (var button in customButton)
            {
                // IsDefault marks only the button whose position equals defaultButton; for example
                // defaultButton 1 with texts A, B, C marks B, and a value outside 0 to count-1
                // marks none.
                var buttonCopy = new DialogContentControlCustomButton { Text = button, IsDefault = (i == defaultButton) };
                // buttonCopy is declared inside the loop, so each lambda captures its own button
                // and reports the right index when pressed.
                buttonCopy.Pressed = new SimpleCommand(() => ButtonPressed(buttonCopy));
                CustomButtons.Add(buttonCopy);
                i++;
            }
        }

        public IList<DialogContentControlCustomButton> CustomButtons
        {
            get { return _customButtons; }
        }

        public string Title { get; private set; }

        public string CustomButtonText { get; private set; }

        public DialogContentControlButton Buttons { get; private set; }

        public MessageDialogIcon InfoIcon { get; private set; }

        public string UniqueErrorId { get { return _error.UniqueErrorId; } }

        /// <summary>
        /// Holds a MessageDialogButton for standard and single custom buttons, or an int index into
        /// CustomButtons for list buttons; it stays null until a button is pressed.
        /// </summary>
        public object Button { get; private set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public ICommand YesCommand { get; private set; }

        public ICommand NoCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand CopyCommand { get; private set; }

        public ICommand DetailsButtonCommand { get; private set; }

        public ICommand CustomButtonCommand { get; private set; }

        public ICommand LaunchErrorReportCommand { get; private set; }

        public ICommand ShowErrorReportCommand { get; private set; }

        /// <summary>
        /// The five icon visibilities compare against one InfoIcon value, so at most one of them is
        /// Visible at a time.
        /// </summary>
        public Visibility ErrorIconVisibility
        {
            get
            {
                return InfoIcon == MessageDialogIcon.Error ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility WarningIconVisibility
        {
            get
            {
                return InfoIcon == MessageDialogIcon.Warning ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility QuestionIconVisibility
        {
            get
            {
                return InfoIcon == MessageDialogIcon.Question ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility MessageIconVisibility
        {
            get
            {
                return InfoIcon == MessageDialogIcon.Message ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility SuccessIconVisibility
        {
            get
            {
                return InfoIcon == MessageDialogIcon.Success ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility CustomButtonVisibility { get { return CustomButtonText == null ? Visibility.Collapsed : Visibility.Visible; } }

        public bool ErrorReportingEnabled { get; private set; }

        public Visibility DetailsVisibility
        {
            get { return _detailsVisibility; }
            private set { _detailsVisibility = value; }
        }

        private void ButtonPressed(MessageDialogButton button)
        {
            Button = button;
            Close(false);
        }

        /// <summary>
        /// Reports the pressed list button by position; with buttons Save, Discard, Cancel,
        /// pressing Discard sets Button to 1.
        /// </summary>
        private void ButtonPressed(DialogContentControlCustomButton button)
        {
            // Kept as -1 if the button is not found in CustomButtons by the == comparison below.
            Button = -1;

            for (var i = 0; i < CustomButtons.Count; i++)
            {
                if (button == CustomButtons[i])
                {
                    Button = i;
                    break;
                }
            }

            Close(false);
        }

        /// <summary>
        /// A handler that returns false leaves the dialog open and Button unchanged; with no
        /// handler the press always closes with MessageDialogButton.Custom.
        /// </summary>
        private void CustomButtonHandler()
        {
            if (_customButtonHandler == null || _customButtonHandler() == true)
            {
                ButtonPressed(MessageDialogButton.Custom);
            }
        }

        public ErrorViewModel ErrorInfo
        {
            get { return _error; }
        }

        /// <summary>
        /// Produces a header from the icon, the content, optional details, then one line listing
        /// the buttons in brackets, with a blank line after each section.
        /// </summary>
        public string GenerateClipboardText()
        {
            var sb = new System.Text.StringBuilder();

            // Success has no case here, so a success dialog gets no header line, only the blank
            // separator line that follows.
            switch (InfoIcon)
            {
                case MessageDialogIcon.Warning:
                    sb.AppendLine("[Warning Dialog]");
                    break;
                case MessageDialogIcon.Error:
                    sb.AppendLine("[Error Dialog]");
                    break;
                case MessageDialogIcon.Message:
                    sb.AppendLine("[Message Dialog]");
                    break;
                case MessageDialogIcon.Question:
                    sb.AppendLine("[Question Dialog]");
                    break;
            }
            sb.AppendLine(); //Blank line to seperate headers

            sb.AppendLine("[Content]");
            // ErrorContent is converted with ToString, so a non-string message object is copied in
            // whatever form its ToString returns.
            sb.AppendLine(ErrorInfo.ErrorContent.ToString());
            sb.AppendLine();

            if (_error.DetailsText != null)
            {
                sb.AppendLine("[Details]");
                sb.AppendLine(_error.DetailsText);
                sb.AppendLine();
            }

            // Appended without a line break, so the single custom button shares the line with the
            // standard set, e.g. "[Retry now]  [Ok] [Cancel]".
            if (CustomButtonText != null)
            {
                sb.Append("[" + CustomButtonText + "]  ");
            }

            switch (Buttons)
            {
                case DialogContentControlButton.Ok:
                    sb.AppendLine("[Ok]");
                    break;
                case DialogContentControlButton.OkCancel:
                    sb.AppendLine("[Ok] [Cancel]");
                    break;
                case DialogContentControlButton.Close:
                    sb.AppendLine("[Close]");
                    break;
                case DialogContentControlButton.YesNo:
                    sb.AppendLine("[Yes] [No]");
                    break;
                case DialogContentControlButton.RetryOkCancel:
                    sb.AppendLine("[Retry] [Ok] [Cancel]");
                    break;
                case DialogContentControlButton.Cancel:
                    sb.AppendLine("[Cancel]");
                    break;
                case DialogContentControlButton.Custom:
                    // Joins the list buttons with single spaces, e.g. Save and Discard become
                    // "[Save] [Discard]"; an empty list leaves just a line break.
                    var firstCustom = true;
                    foreach(var customButton in CustomButtons)
                    {
                        if (firstCustom)
                        {
                            firstCustom = false;
                        }
                        else
                        {
                            sb.Append(" ");
                        }
                        sb.Append("[" + customButton.Text + "]");
                    }
                    sb.AppendLine();
                    break;
            }
            return sb.ToString();
        }
    }
}
