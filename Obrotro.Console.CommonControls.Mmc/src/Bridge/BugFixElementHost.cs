/*
 * Hosts a WPF element inside Windows Forms and, once the window handle exists, registers that
 * handle as a WPF drop target through reflection on private framework members, but only on
 * runtimes older than 4.0. OnHandleCreated runs the base first, so the host's HwndSource exists
 * before BugFix reads it. BugFix returns quietly if any private member lookup fails.
 */
using System;
using System.Reflection;
using Microsoft.ManagementConsole;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	/// <summary>
	/// A custom implementation of an ElementHost that fixes some drag and drop limitations
	/// </summary>
	public class BugFixElementHost : ElementHost
	{
		private const BindingFlags PrivateInstanceFlags = BindingFlags.Instance | BindingFlags.NonPublic;
		private const BindingFlags PrivateStaticFlags = BindingFlags.Static | BindingFlags.NonPublic;
		private const BindingFlags PublicInstanceFlags = BindingFlags.Instance | BindingFlags.Public;

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			BugFix();
		}

		private void BugFix()
		{
			// Manual drop target registration is only needed on runtimes older than 4.0
			if (Environment.Version >= new Version(4, 0))
				return;

			var elementHostType = typeof(ElementHost);

			// .NET work around
			FieldInfo hwndSourceField = elementHostType.GetField("_hwndSource", PrivateInstanceFlags);
			FieldInfo registeredDropTargetCount = typeof(HwndSource).GetField("_registeredDropTargetCount",
				PrivateInstanceFlags);
			MethodInfo register = typeof (System.Windows.DragDrop).GetMethod("RegisterDropTarget",
				 PrivateStaticFlags);
			FieldInfo hwndWrapperField = typeof(HwndSource).GetField("_hwndWrapper",
				 PrivateInstanceFlags);

			if (hwndSourceField == null || registeredDropTargetCount == null || register == null ||
				hwndWrapperField == null)
				return;

			// The handle is read from the HwndSource's private wrapper object, whose Handle
			// property is found on its runtime type.
			var hwndSource = (HwndSource)hwndSourceField.GetValue(this);
			object hwndWrapper = hwndWrapperField.GetValue(hwndSource);
			PropertyInfo handle = hwndWrapper.GetType().GetProperty("Handle",
				 PublicInstanceFlags);
			if (handle == null)
				return;

			var handleValue = (IntPtr)handle.GetValue(hwndWrapper, null);
			var targetCountValue = (int)registeredDropTargetCount.GetValue(hwndSource);
			// Registering only when the handle is non-zero and the recorded count is zero prevents
			// registering the same window twice. Setting the count to one afterwards makes any
			// later call see a registered target and skip.
			if (handleValue != IntPtr.Zero && targetCountValue == 0)
			{
				// RegisterDropTarget is a static method, so Invoke gets null as its target.
				register.Invoke(null, new object[] { handleValue });
				registeredDropTargetCount.SetValue(hwndSource, targetCountValue + 1);
			}
		}
	}
}
