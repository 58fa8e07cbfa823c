/*
 * A Label subtype whose static constructor makes its own type the default style key, so theme
 * styles can target it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
	public class HeaderLabel : Label
	{
		static HeaderLabel()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (HeaderLabel),
			                                         new FrameworkPropertyMetadata(typeof (HeaderLabel)));
		}

		public HeaderLabel()
		{
		}
	}
}
