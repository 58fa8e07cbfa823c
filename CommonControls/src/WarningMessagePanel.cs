/*
 * A MessagePanel that selects its own theme style through the default style key and sets
 * MessageIcon to MessageDialogIcon.Warning when constructed.
 */
using System;
using System.Windows;
using Obrotro.Console.CommonControls.Services;

namespace Obrotro.Console.CommonControls
{
	public class WarningMessagePanel : MessagePanel
	{
		static WarningMessagePanel()
		{
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WarningMessagePanel),
			                                new FrameworkPropertyMetadata(typeof (WarningMessagePanel)));
		}

        public WarningMessagePanel()
        {
            MessageIcon = MessageDialogIcon.Warning;
        }
	}
}
