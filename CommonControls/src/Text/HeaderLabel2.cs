/*
 * A Label subtype that does nothing but register itself as default style key, so a theme style can
 * single it out.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
	public class HeaderLabel2 : Label
	{
		static HeaderLabel2()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (HeaderLabel2),
			                                         new FrameworkPropertyMetadata(typeof (HeaderLabel2)));
		}

		public HeaderLabel2()
		{
		}
	}
}
