/*
 * A TextBlock subtype that only points its default style key at its own type, so a theme can style
 * it separately.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
	public class DataTextBlock : TextBlock
	{
        static DataTextBlock()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DataTextBlock),
				new FrameworkPropertyMetadata(typeof(DataTextBlock)));
		}

		public DataTextBlock()
		{
		}

	}
}
