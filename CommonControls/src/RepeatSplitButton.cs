/*
 * Repeat button whose default style WPF looks up under its own type. It also carries an attached
 * ButtonType value that can be set on any DependencyObject and defaults to SplitButtonType.Both.
 * The class stores that value without reacting to changes.
 */
namespace Obrotro.Console.CommonControls
{
	using System.Windows.Controls.Primitives;
	using System.Windows;
	using Obrotro.Console.Chrome;

	public class RepeatSplitButton : RepeatButton
	{
		static RepeatSplitButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RepeatSplitButton), new FrameworkPropertyMetadata(typeof(RepeatSplitButton)));
        }

		public static readonly DependencyProperty ButtonTypeProperty = DependencyProperty.RegisterAttached(
			"ButtonType", typeof(SplitButtonType), typeof(RepeatSplitButton), new UIPropertyMetadata(SplitButtonType.Both));

		public static SplitButtonType GetButtonType(DependencyObject obj)
		{
			return (SplitButtonType)obj.GetValue(ButtonTypeProperty);
		}

		public static void SetButtonType(DependencyObject obj, SplitButtonType value)
		{
			obj.SetValue(ButtonTypeProperty, value);
		}
	}
}
