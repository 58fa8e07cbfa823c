/*
 * A Label subtype that only redirects its default style key to itself, letting a theme give it its
 * own look.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
	public class FieldLabel2 : Label
	{
		static FieldLabel2()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (FieldLabel2),
			                                         new FrameworkPropertyMetadata(typeof (FieldLabel2)));
		}

		public FieldLabel2()
		{
		}
	}
}
