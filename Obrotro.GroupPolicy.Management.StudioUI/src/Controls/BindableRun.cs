/*
 * Gives a text run a bindable string: each change to BoundText is copied into the run's Text, so a
 * binding can drive inline text.
 */
using System.Windows;
using System.Windows.Documents;

namespace Obrotro.GroupPolicy.Management.StudioUI.Controls
{
    public class BindableRun : Run
    {
        public static readonly DependencyProperty BoundTextProperty = DependencyProperty.Register("BoundText", typeof(string), typeof(BindableRun), new PropertyMetadata(OnBoundTextChanged));

        /// <summary>
        /// The flow is one-way: setting Text directly never updates BoundText.
        /// </summary>
        private static void OnBoundTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Run) d).Text = (string) e.NewValue;
        }

        public string BoundText
        {
            get { return (string)GetValue(BoundTextProperty); }
            set { SetValue(BoundTextProperty, value); }
        }
    }
}
