/*
 * A grid view whose columns cannot be reordered, with an extra ItemFooterStyle style property that
 * defaults to null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.ListControls
{
	public class ObrotroGridView : GridView
	{
		public ObrotroGridView()
		{
			AllowsColumnReorder = false;
		}

		public Style ItemFooterStyle
		{
			get { return (Style)GetValue(ItemFooterStyleProperty); }
			set { SetValue(ItemFooterStyleProperty, value); }
		}

		public static readonly DependencyProperty ItemFooterStyleProperty =
				DependencyProperty.Register("ItemFooterStyle", typeof(Style), typeof(ObrotroGridView),
				new UIPropertyMetadata(null));
	}
}
