/*
 * Attached properties that grid view cells can be styled through: cell margins, text alignment,
 * text trimming and text wrapping. Each one has a Get method written as an extension on
 * DependencyObject and a plain static Set method. The defaults are Left alignment, character
 * ellipsis trimming, no wrapping, and a margin with NaN on all four sides.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.ListControls
{
	public static class GridViewExtensions
	{
		/// <summary>
		/// This NaN-on-every-side thickness is the registered default for CellMargins, and
		/// NullThickness returns this same value.
		/// </summary>
		private static readonly Thickness _nullThickness = new Thickness(double.NaN);

		// Using a DependencyProperty as the backing store for CellMargins.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty CellMarginsProperty = DependencyProperty.RegisterAttached(
			"CellMargins", typeof(Thickness), typeof(GridViewExtensions),
				new UIPropertyMetadata(_nullThickness));

		/// <summary>
		/// Returns the margin set on obj, or the NaN default when none is set.
		/// </summary>
		public static Thickness GetCellMargins(this DependencyObject obj)
		{
			return (Thickness)obj.GetValue(CellMarginsProperty);
		}

		public static void SetCellMargins(DependencyObject obj, Thickness value)
		{
			obj.SetValue(CellMarginsProperty, value);
		}

		public static Thickness NullThickness
		{
			get { return _nullThickness; }
		}

		// Using a DependencyProperty as the backing store for TextAlignment.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty TextAlignmentProperty =
				DependencyProperty.RegisterAttached("TextAlignment", typeof(TextAlignment), typeof(GridViewExtensions),
				new UIPropertyMetadata(TextAlignment.Left));
		/// <summary>
		/// Returns Left when no alignment is set on obj.
		/// </summary>
		public static TextAlignment GetTextAlignment(this DependencyObject obj)
		{
			return (TextAlignment)obj.GetValue(TextAlignmentProperty);
		}

		public static void SetTextAlignment(DependencyObject obj, TextAlignment value)
		{
			obj.SetValue(TextAlignmentProperty, value);
		}

		// Using a DependencyProperty as the backing store for TextTrimming.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty TextTrimmingProperty =
				DependencyProperty.RegisterAttached("TextTrimming", typeof(TextTrimming), typeof(GridViewExtensions),
				new UIPropertyMetadata(TextTrimming.CharacterEllipsis));

		/// <summary>
		/// Returns CharacterEllipsis when no trimming is set on obj.
		/// </summary>
		public static TextTrimming GetTextTrimming(this DependencyObject obj)
		{
			return (TextTrimming)obj.GetValue(TextTrimmingProperty);
		}

		public static void SetTextTrimming(DependencyObject obj, TextTrimming value)
		{
			obj.SetValue(TextTrimmingProperty, value);
		}
		#region TextWrapping DependencyProperty
		public static readonly DependencyProperty TextWrappingProperty =
						DependencyProperty.RegisterAttached(
							"TextWrapping",
							typeof(TextWrapping),
							typeof(GridViewExtensions),
							new UIPropertyMetadata(TextWrapping.NoWrap));

		/// <summary>
		/// Returns NoWrap when no wrapping is set on obj.
		/// </summary>
		public static TextWrapping GetTextWrapping(this DependencyObject obj)
		{
			return (TextWrapping)obj.GetValue(TextWrappingProperty);
		}

		public static void SetTextWrapping(DependencyObject obj, TextWrapping value)
		{
			obj.SetValue(TextWrappingProperty, value);
		}
		#endregion
	}
}
