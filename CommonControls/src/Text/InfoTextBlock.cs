/*
 * A TextBlock subtype with no behaviour of its own beyond registering its type as the default
 * style key, so themes can style it separately.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.Text
{
    public class InfoTextBlock : TextBlock
    {
        static InfoTextBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (InfoTextBlock),
                                                     new FrameworkPropertyMetadata(typeof (InfoTextBlock)));
        }


        public InfoTextBlock()
        {
        }
    }
}
