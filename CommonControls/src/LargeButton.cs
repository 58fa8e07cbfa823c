/*
 * Provides an items control whose generated item containers are LargeButton instances. It tags
 * each button with its position so a style can draw the buttons as the left, center and right
 * segments of one joined row. LargeButtonContainer reassigns the ButtonType attached property on
 * every items change, and buttons outside a container keep the default Single. Both classes
 * override the default style key, so their templates come from a style keyed by their own type.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Obrotro.Console.Chrome;

namespace Obrotro.Console.CommonControls {
    public class LargeButtonContainer : ItemsControl {
        static LargeButtonContainer() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LargeButtonContainer), new FrameworkPropertyMetadata(typeof(LargeButtonContainer)));
        }

        /// <summary>
        /// Only items that are themselves LargeButton instances are tagged. Example: with three
        /// buttons, indexes 0, 1 and 2 become Left, Center and Right. A single button is at index 0
        /// and becomes Left.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
            for(var i = 0; i < Items.Count; i++) {
                var largeButton = Items[i] as LargeButton;
                if (largeButton != null) {
                    if (i == 0) {
                        LargeButton.SetButtonType(largeButton, SplitButtonType.Left);
                    }
                    else if (i == Items.Count - 1) {
                        LargeButton.SetButtonType(largeButton, SplitButtonType.Right);
                    }
                    else {
                        LargeButton.SetButtonType(largeButton, SplitButtonType.Center);
                    }
                }
            }
            base.OnItemsChanged(e);
        }

        /// <summary>
        /// Non-button items get a new LargeButton container. OnItemsChanged never tags it, so it
        /// keeps ButtonType Single.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride() {
            return new LargeButton();
        }
    }

    public class LargeButton : Button {
        static LargeButton() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LargeButton), new FrameworkPropertyMetadata(typeof(LargeButton)));
        }

        public static readonly DependencyProperty ButtonTypeProperty =
            DependencyProperty.RegisterAttached(
                "ButtonType",
                typeof(SplitButtonType),
                typeof(LargeButton),
                new UIPropertyMetadata(SplitButtonType.Single));

        public static SplitButtonType GetButtonType(DependencyObject obj) {
            return (SplitButtonType)obj.GetValue(ButtonTypeProperty);
        }

        public static void SetButtonType(DependencyObject obj, SplitButtonType value) {
            obj.SetValue(ButtonTypeProperty, value);
        }
    }
}
