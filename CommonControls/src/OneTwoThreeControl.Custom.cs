/*
 * A WPF content control that holds the data for one step: icons, a title, an item list, a
 * completion flag, a configure command and error text. Every value is a dependency property with
 * no change callback, so the control runs no logic of its own. A style's template must bind to
 * these properties to show them or to run the command.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls
{
    public class OneTwoThreeControl : ContentControl
    {
        /// <summary>
        /// Typed as object so any content can serve as the icon, and it defaults to null.
        /// </summary>
        public static readonly DependencyProperty StepIconProperty = DependencyProperty.Register(
            "StepIcon", 
            typeof(object), 
            typeof(OneTwoThreeControl), new UIPropertyMetadata(null));

        public object StepIcon
        {
            get { return GetValue(StepIconProperty); }
            set { SetValue(StepIconProperty, value); }
        }

        public static readonly DependencyProperty DisabledStepIconProperty = DependencyProperty.Register(
            "DisabledStepIcon", 
            typeof(object), 
            typeof(OneTwoThreeControl), new UIPropertyMetadata(null));

        public object DisabledStepIcon
        {
            get { return GetValue(DisabledStepIconProperty); }
            set { SetValue(DisabledStepIconProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, as do ErrorMessage and ErrorIntroduction,
        /// so template bindings start with text.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title",
            typeof(string),
            typeof(OneTwoThreeControl), new UIPropertyMetadata(""));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Registered without a change callback, so the control does not watch the sequence or its
        /// collection changes; only a template binding reads it.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
            "Items",
            typeof(IEnumerable),
            typeof(OneTwoThreeControl), new UIPropertyMetadata(null));

        public IEnumerable Items
        {
            get { return (IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public static readonly DependencyProperty IsCompleteProperty =
            DependencyProperty.Register("IsComplete", typeof(bool), typeof(OneTwoThreeControl), new UIPropertyMetadata(false));

        public bool IsComplete
        {
            get { return (bool)GetValue(IsCompleteProperty); }
            set { SetValue(IsCompleteProperty, value); }
        }

        /// <summary>
        /// The control never runs this command itself, so it does nothing unless a template element
        /// binds to it.
        /// </summary>
        public static readonly DependencyProperty ConfigureCommandProperty =
            DependencyProperty.Register("ConfigureCommand", typeof(ICommand), typeof(OneTwoThreeControl), new UIPropertyMetadata(null));

        public ICommand ConfigureCommand
        {
            get { return (ICommand)GetValue(ConfigureCommandProperty); }
            set { SetValue(ConfigureCommandProperty, value); }
        }

        public static readonly DependencyProperty ErrorMessageProperty =
            DependencyProperty.Register("ErrorMessage", typeof(string), typeof(OneTwoThreeControl), new UIPropertyMetadata(""));

        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public static readonly DependencyProperty ErrorIntroductionProperty =
            DependencyProperty.Register("ErrorIntroduction", typeof(string), typeof(OneTwoThreeControl), new UIPropertyMetadata(""));

        public string ErrorIntroduction
        {
            get { return (string)GetValue(ErrorIntroductionProperty); }
            set { SetValue(ErrorIntroductionProperty, value); }
        }

        /// <summary>
        /// Nothing ties this flag to ErrorMessage or IsComplete; callers must keep them consistent.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty =
            DependencyProperty.Register("HasError", typeof(bool), typeof(OneTwoThreeControl), new UIPropertyMetadata(false));

        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// Overriding the default style key makes WPF look for a style keyed to this type instead
        /// of reusing ContentControl's.
        /// </summary>
        static OneTwoThreeControl() 
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OneTwoThreeControl), new FrameworkPropertyMetadata(typeof(OneTwoThreeControl)));
        }

    }
}
