/*
 * Pairs an ICommand with the values a console displays for it: name, description, image id, icon
 * and icon key. Only the command is fixed at construction. The other values are settable and are
 * kept in the ModelBase property bag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Input;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	public class MmcCommandViewModel : ModelBase
	{
		// ReSharper disable TooWideLocalVariableScope
		public MmcCommandViewModel(ICommand command)
		{
			Command = command;
		}

		public ICommand Command { get; private set; }

		public string DisplayName
		{
			get { return PropertyBag.GetAuto<string>(); }
			set { PropertyBag.SetAuto(value); }
		}

		public string Description
		{
			get { return PropertyBag.GetAuto<string>(); }
			set { PropertyBag.SetAuto(value); }
		}

		// ImageId here should be an enum value that your console uses to uniquely identify an image.
		public Enum ImageId
		{
			// Typed as Enum so that any console-specific enum can act as the image id.
			get { return PropertyBag.GetAuto<Enum>(); }
			set { PropertyBag.SetAuto(value); }
		}

		public Icon IconImage
		{
			get { return PropertyBag.GetAuto<Icon>(); }
			set { PropertyBag.SetAuto(value); }
		}

		public string IconImageKey
		{
			get { return PropertyBag.GetAuto<string>(); }
			set { PropertyBag.SetAuto(value); }
		}
	}
}
