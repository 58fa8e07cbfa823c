/*
 * An ObrotroTextBlock subtype whose only addition is registering its own type as the default style
 * key.
 */
using System.Windows;

namespace Obrotro.Console.CommonControls.Text
{
	public class TitleTextBlock : ObrotroTextBlock
	{
		static TitleTextBlock()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (TitleTextBlock),
			                                         new FrameworkPropertyMetadata(typeof (TitleTextBlock)));
		}

		public TitleTextBlock()
		{
		}
	}
}
