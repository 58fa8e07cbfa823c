/*
 * A Label subtype whose only behaviour is registering its own type as the default style key for
 * theme lookup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
	public class FieldLabel1 : Label
	{
		static FieldLabel1()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (FieldLabel1),
			                                         new FrameworkPropertyMetadata(typeof (FieldLabel1)));
		}

		public FieldLabel1()
		{
		}
	}
}
