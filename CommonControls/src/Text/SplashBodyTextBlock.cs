/*
 * An ObrotroTextBlock subtype that keeps all markup handling and only swaps in its own default
 * style key for a separate theme style.
 */
using System.Windows;

namespace Obrotro.Console.CommonControls.Text
{
    public class SplashBodyTextBlock : ObrotroTextBlock
    {
        static SplashBodyTextBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (SplashBodyTextBlock),
                                                     new FrameworkPropertyMetadata(typeof (SplashBodyTextBlock)));
        }

        public SplashBodyTextBlock()
        {
        }
    }
}
