/*
 * An ObrotroTextBlock subtype that keeps all markup handling. It only points its default style key
 * at its own type, so themes can style it.
 */
using System.Windows;

namespace Obrotro.Console.CommonControls.Text
{
    public class SubtextTextBlock : ObrotroTextBlock
    {
        static SubtextTextBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (SubtextTextBlock),
                                                     new FrameworkPropertyMetadata(typeof (SubtextTextBlock)));
        }

        public SubtextTextBlock()
        {
        }
    }
}
