using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Defines a button with similar properties to a HeaderedContentControl, the 
    /// header represents an X context for the control, which must be selected in
    /// order to go Pressed, also there is a section with is an X context bar for the 
    /// Adornment specified aswell as an action which is a verb to apply to a specified
    /// context.
    /// </summary>
    public class FrontPageButton : HeaderedContentControl
    {
        /// <summary>
        /// Identifies the Command dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command",
            typeof(ICommand),
            typeof(FrontPageButton),
            new UIPropertyMetadata(null)
        );

        /// <summary>
        /// Identifies the section header dependency property.
        /// </summary>
        public static readonly DependencyProperty SectionHeaderProperty = DependencyProperty.Register(
            "SectionHeader",
            typeof(string),
            typeof(FrontPageButton),
            new UIPropertyMetadata(null)
        );

        /// <summary>
        /// Identifies the which style dependency property.
        /// </summary>
        public static readonly DependencyProperty ButtonStyleProperty = DependencyProperty.Register(
            "ButtonStyle",
            typeof(FrontPageButtonStyle),
            typeof(FrontPageButton),
            new UIPropertyMetadata(FrontPageButtonStyle.Whole)
        );

        /// <summary>
        /// Initializes FrontPageButton.
        /// </summary>
        static FrontPageButton()
        {
            // Makes WPF look up the default style keyed on FrontPageButton, not on
            // HeaderedContentControl.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FrontPageButton), new FrameworkPropertyMetadata(typeof(FrontPageButton)));
        }

        /// <summary>
        /// Gets or sets the command executed when the FrontPageButton is clicked.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the section header associated with the FrontPageButton.
        /// </summary>
        public string SectionHeader
        {
            get { return (string)GetValue(SectionHeaderProperty); }
            set { SetValue(SectionHeaderProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether or not the control has two different 
        /// parts to separate between a selection (which node) and a
        /// method (which method applies to that node).
        /// </summary>
        public FrontPageButtonStyle ButtonStyle
        {
            get { return (FrontPageButtonStyle)GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }
    }
}
