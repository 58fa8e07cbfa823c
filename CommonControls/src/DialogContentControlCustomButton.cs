/*
 * Models one custom dialog button for binding. Text, IsEnabled and VisualStyle are stored through
 * the inherited PropertyBag. IsCancel, IsDefault and the Pressed command are plain
 * auto-properties.
 */
using System.Windows.Input;
using Obrotro.Console.Chrome;
using Obrotro.Console.Common;
using System.ComponentModel;

namespace Obrotro.Console.CommonControls
{
    public class DialogContentControlCustomButton : ModelBase
    {
        public DialogContentControlCustomButton() 
        {
            // New buttons start enabled, so a caller must set IsEnabled to false to show a
            // disabled button.
            IsEnabled = true;
        }

        [Localizable(true)]
        public string Text
        {
            get { return PropertyBag.Get(() => Text); }
            set { PropertyBag.Set(() => Text, value); }
        }

        public bool IsEnabled
        {
            get { return PropertyBag.Get(() => IsEnabled); }
            set { PropertyBag.Set(() => IsEnabled, value); }
        }

        public VisualStyle VisualStyle
        {
            get { return PropertyBag.Get(() => VisualStyle); }
            set { PropertyBag.Set(() => VisualStyle, value); }
        }

        public bool IsCancel { get; set; }

        public bool IsDefault { get; set; }

        public ICommand Pressed { get; set; }
    }
}
