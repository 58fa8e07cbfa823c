/*
 * An ObrotroTextBlock subtype that changes nothing but the default style key, so a theme style can
 * target it.
 */
using System.Windows;

namespace Obrotro.Console.CommonControls.Text
{
	public class SubtitleTextBlock : ObrotroTextBlock
	{
		static SubtitleTextBlock()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (SubtitleTextBlock),
			                                         new FrameworkPropertyMetadata(typeof (SubtitleTextBlock)));
		}

		public SubtitleTextBlock()
		{
		}
	}
}
