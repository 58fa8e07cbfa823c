/*
 * A Label subtype that overrides only the default style key metadata, so a theme can style it
 * apart from other labels.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
	public class HeaderLabel3 : Label
	{
		static HeaderLabel3()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (HeaderLabel3),
			                                         new FrameworkPropertyMetadata(typeof (HeaderLabel3)));
		}

		public HeaderLabel3()
		{
		}
	}
}
