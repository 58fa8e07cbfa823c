/*
 * A lookless WPF search field. Its dependency properties (text, help text, search and cancel
 * commands, read-only and cancel flags) are for the default style and template to bind to. The
 * control's own code does two things: it runs SearchCommand when Return is released, and it passes
 * focus to the template's "PART_InfoBox" element. Text binds two-way by default.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls
{
	public class SearchTextBox : Control
	{
		public static readonly DependencyProperty SearchCommandProperty = DependencyProperty.Register("SearchCommand", typeof(ICommand), typeof(SearchTextBox), new UIPropertyMetadata(null));
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(SearchTextBox), new FrameworkPropertyMetadata(string.Empty) { BindsTwoWayByDefault = true });
		public static readonly DependencyProperty HelpTextProperty = DependencyProperty.Register("HelpText", typeof(string), typeof(SearchTextBox), new UIPropertyMetadata(string.Empty));
		public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register("CancelCommand", typeof(ICommand), typeof(SearchTextBox), new UIPropertyMetadata(null));
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(SearchTextBox), new UIPropertyMetadata(false));
		public static readonly DependencyProperty ShowCancelProperty = DependencyProperty.Register("ShowCancel", typeof(bool), typeof(SearchTextBox), new UIPropertyMetadata(false));

		public SearchTextBox()
		{
			// PreviewKeyUp tunnels from the root, so this handler sees Return before elements
			// inside the template do.
			this.PreviewKeyUp += SearchTextBoxPreviewKeyUp;
		}

		void SearchTextBoxPreviewKeyUp(object sender, KeyEventArgs e)
		{
			// Only Return with a command set is handled. Other keys, or a null command, pass on
			// unhandled. CanExecute is not checked, and the parameter is always null.
			if (e.Key == Key.Return && SearchCommand != null) {
				SearchCommand.Execute(null);

				e.Handled = true;
			}
		}

		static SearchTextBox()
		{
			// Points WPF at the theme style keyed by this type, which has to supply the template
			// holding PART_InfoBox.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchTextBox),
				new FrameworkPropertyMetadata(typeof(SearchTextBox))
			);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Subscribed after base.OnApplyTemplate, so Template is in place when the handler
			// calls FindName.
			this.GotFocus += SearchTextBoxGotFocus;
		}


		void SearchTextBoxGotFocus(object sender, RoutedEventArgs e)
		{
			// If the template has no element with this name, or it is not an InfoTextBox, the cast
			// gives null and focus is left where it is.
			InfoTextBox infoBox = this.Template.FindName("PART_InfoBox", this) as InfoTextBox;
			if (infoBox != null) {
				infoBox.Focus();
			}
		}

		public ICommand SearchCommand {
			get { return (ICommand)GetValue(SearchCommandProperty); }
			set { SetValue(SearchCommandProperty, value); }
		}

		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public string HelpText {
			get { return (string)GetValue(HelpTextProperty); }
			set { SetValue(HelpTextProperty, value); }
		}

		public ICommand CancelCommand {
			get { return (ICommand)GetValue(CancelCommandProperty); }
			set { SetValue(CancelCommandProperty, value); }
		}

		public bool IsReadOnly {
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}

		public bool ShowCancel {
			get { return (bool)GetValue(ShowCancelProperty); }
			set { SetValue(ShowCancelProperty, value); }
		}
	}
}
