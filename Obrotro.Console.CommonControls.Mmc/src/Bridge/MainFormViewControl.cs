/*
 * Builds the result-pane control MMC shows for a MainFormView. Initialize creates a child Unity
 * container from the view description tag, registers a new ResultPaneContext in it, and resolves
 * the view type as a singleton. A WPF result is wrapped in a BugFixElementHost; a Windows Forms
 * UserControl is docked directly. Either one is added to the scope node's view model for drag and
 * drop, and Dispose removes it again. If nothing was added, a label shows the exception text or an
 * unsupported-type message. Focus handling remembers the last key pressed in the host so Tab can
 * move focus out of WPF content.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.CommonControls.Services;
using Obrotro.Console.Common;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using UserControl = System.Windows.Forms.UserControl;
using UserControl_Wpf = System.Windows.Controls.UserControl;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	internal sealed class MainFormViewControl : UserControl, IFormViewControl
	{
		private BugFixElementHost _elementHost;
		private Keys _lastKeyCode;
		private Action _disposeAction;

		public MainFormViewControl()
		{
			InitializeComponent();

			Dock = DockStyle.Fill;
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The variable FxCop complains about is part of compiler magic.")]
		public void Initialize(FormView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			var tag = (MainFormViewDescriptionTag)view.ViewDescriptionTag;
			var unityParent = tag.Container;
			// The ResultPaneContext registered in the child container can be resolved through it
			// but not through the parent, so each control's hosted view gets its own context.
			var unityChild = unityParent.CreateChildContainer();

			ResultPaneContext = new ResultPaneContext(unityChild, (MainFormView)view);
			unityChild.RegisterInstance((IResultPaneContext)ResultPaneContext);

			// ContainerControlledLifetimeManager makes later resolves of the view type from this
			// child container return the same instance.
			unityChild.RegisterType(tag.ViewType, new ContainerControlledLifetimeManager());

			Exception exception = null;

			try
			{
				HostedControl = unityChild.Resolve(tag.ViewType);

				var wpfUserControl = HostedControl as UserControl_Wpf;
				var node = view.ScopeNode as NodeBase;

				if (wpfUserControl != null)
				{
					// Register the view and scope node so that drag-drop works
					if (node != null && node.ViewModel != null)
					{
						node.ViewModel.AddResultPane(wpfUserControl.DataContext);
						_disposeAction = () => node.ViewModel.RemoveResultPane(wpfUserControl.DataContext);
					}

					// NaN means automatic size in WPF, so the control sizes to the host instead of
					// keeping a fixed width or height.
					wpfUserControl.Height = double.NaN;
					wpfUserControl.Width = double.NaN;

					_elementHost = new BugFixElementHost
					{
						Dock = DockStyle.Fill,
						Child = wpfUserControl,
					};
					_elementHost.PreviewKeyDown += ElementHostPreviewKeyDown;

					Controls.Add(_elementHost);
				}
				else
				{
					var winFormsUserControl = HostedControl as UserControl;

					if (winFormsUserControl != null)
					{
						// Register the view and scope node so that drag-drop works
						if (node != null && node.ViewModel != null)
						{
							node.ViewModel.AddResultPane(winFormsUserControl);
							_disposeAction = () => node.ViewModel.RemoveResultPane(winFormsUserControl);
						}

						winFormsUserControl.Dock = DockStyle.Fill;
						Controls.Add(winFormsUserControl);
					}

				}
			}
			catch (Exception e)
			{
				exception = e;
			}

			// Controls is empty when Resolve or the registration threw, or when the resolved
			// object is neither kind of UserControl. In that last case exception is null and the
			// unsupported-type message is shown.
			if (Controls.Count == 0)
			{
				var messageLabel = new Label
				{
					Margin = new Padding(20),
					Text = exception == null ? Resources.UnsupportedTypeError : exception.ToString(),
					Dock = DockStyle.Fill,
				};
				Controls.Add(messageLabel);
			}
		}

		/// <summary>
		/// Get or set the WPF or Windows Forms control hosted by this UserControl.
		/// </summary>
		public object HostedControl { get; private set; }

		public ResultPaneContext ResultPaneContext { get; private set; }

		protected override void Select(bool directed, bool forward)
		{
			// With no ElementHost, the hosted Windows Forms control or label is selected as usual.
			if (_elementHost != null)
			{
				// A directed selection caused by Tab while the ElementHost is already active is
				// replayed as a dialog key, which moves focus on to the next control. The stored
				// key is cleared after every selection, so a later Select never sees a stale Tab.
				if (ActiveControl == _elementHost && directed && _lastKeyCode == Keys.Tab)
				{
					ProcessDialogKey(_lastKeyCode);
				}
				else
				{
					base.Select(directed, forward);
				}

				_lastKeyCode = Keys.None;
			}
			else
			{
				base.Select(directed, forward);
			}
		}

		private void ElementHostPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (_elementHost != null)
			{
				_lastKeyCode = e.KeyCode;
			}
		}

		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Runs the removal set up in Initialize, so the scope node's view model drops this
				// result pane.
				if (_disposeAction != null)
				{
					_disposeAction();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormViewControl));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Name = "MainFormViewControl";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
