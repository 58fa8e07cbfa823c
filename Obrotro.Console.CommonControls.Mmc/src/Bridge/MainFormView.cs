/*
 * Ties an MMC FormView to its MainFormViewControl and mirrors the hosted content's clipboard model
 * into MMC's selection data. On initialize it stores the control, hands the ResultPaneContext an
 * AsyncActionContext, and takes the Unity container from the view description tag. When the hosted
 * control supports IResultPaneClipboardSupport, it publishes paste formats and clipboard items
 * into SelectionData and keeps them current through change notifications. Show, hide and shutdown
 * set flags on the ResultPaneContext. MMC later pulls clipboard bytes through OnGetSharedData,
 * which answers from the items last published.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Forms;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.Mmc.Properties;
using Obrotro.Console.CommonControls.Services;
using Obrotro.Console.Common;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;
using UserControl = System.Windows.Forms.UserControl;
using UserControl_Wpf = System.Windows.Controls.UserControl;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	internal sealed class MainFormView : FormView
	{
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		protected override void OnInitialize(AsyncStatus status)
		{
			try
			{
				OnInitializeInternal(status);
			}
			catch (Exception e)
			{
				// Initialization can fail before Container is assigned, so the container is taken
				// from the view description tag instead.
				var container = Container ?? ((MainFormViewDescriptionTag)ViewDescriptionTag)?.Container;
				var messageDialog = container.Resolve<IMessageDialog>();
				var dialogHost = container.Resolve<IDialogHost>();
				messageDialog.ShowError(dialogHost, e);
			}
		}

		private void OnInitializeInternal(AsyncStatus status)
		{
			LocalTrace.TraceInformation(Resources.TraceScopeNodeMethod(GetType().FullName, MethodBase.GetCurrentMethod().Name, ScopeNode.DisplayName));

			// The base may be useful in the future.  For now, it's just a note to self not
			// to handle it.
			base.OnInitialize(status);

			// View must be set before the ResultPaneContext property is used, because that
			// property reads through View.
			View = (MainFormViewControl)Control;

			// The wrapper lets the result pane report progress, titles and completion into MMC's
			// asynchronous status for this initialization.
			View.ResultPaneContext.OnInitialize(new AsyncActionContext(status));

			var tag = (MainFormViewDescriptionTag)ViewDescriptionTag;
			Container = tag.Container;

			ResultPaneClipboardSupport = GetResultPaneClipboardSupport(View.HostedControl);

			// Without clipboard support nothing is published and no change handlers are attached.
			if (ResultPaneClipboardSupport != null)
			{
				InitializeClipboardSupport();
			}
		}

		private static IResultPaneClipboardSupport GetResultPaneClipboardSupport(object hostedControl)
		{
			// A WPF UserControl offers clipboard support through its DataContext, while a Windows
			// Forms UserControl must implement the interface itself. Any other hosted object
			// yields null.
			var winFormsUserControl = hostedControl as UserControl_Wpf;

			if (winFormsUserControl != null)
			{
				return winFormsUserControl.DataContext as IResultPaneClipboardSupport;
			}

			var winControlsUserControl = hostedControl as UserControl;

			if (winControlsUserControl != null)
			{
				return winControlsUserControl as IResultPaneClipboardSupport;
			}

			return null;
		}

		protected override void OnShow()
		{
			LocalTrace.TraceInformation(Resources.TraceScopeNodeMethod(GetType().FullName, MethodBase.GetCurrentMethod().Name, ScopeNode.DisplayName));

			base.OnShow();
			ResultPaneContext.IsShown = true;
		}

		protected override void OnHide()
		{
			LocalTrace.TraceInformation(Resources.TraceScopeNodeMethod(GetType().FullName, MethodBase.GetCurrentMethod().Name, ScopeNode.DisplayName));

			base.OnHide();
			// ResultPaneContext reads through View, so OnShow and OnHide require OnInitialize to
			// have set View first.
			ResultPaneContext.IsShown = false;
		}

		protected override void OnShutdown(SyncStatus status)
		{
			LocalTrace.TraceInformation(Resources.TraceScopeNodeMethod(GetType().FullName, MethodBase.GetCurrentMethod().Name, ScopeNode.DisplayName));

			base.OnShutdown(status);

			// IsShuttingDown is set before OnShutdown runs, so the result pane can see it during
			// shutdown. The SyncActionContext is disposed as soon as OnShutdown returns.
			View.ResultPaneContext.IsShuttingDown = true;

			using (var syncContext = new SyncActionContext(status))
			{
				ResultPaneContext.OnShutdown(syncContext);
			}
		}
		
		private void InitializeClipboardSupport()
		{
			// The current values are pushed once before subscribing. After that, every property or
			// collection change redoes the full update.
			UpdateAllowedClipboardFormatIdsForPaste();
			UpdateClipboardData();

			var notifyPropertyChanged = ResultPaneClipboardSupport as INotifyPropertyChanged;
			if (notifyPropertyChanged != null)
			{
				notifyPropertyChanged.PropertyChanged += OnResultPaneClipboardSupportPropertyChanged;
			}

			var notifyClipboardDataChanged = ResultPaneClipboardSupport.AllowedClipboardFormatIdsForPaste as System.Collections.Specialized.INotifyCollectionChanged;

			if (notifyClipboardDataChanged != null)
			{
				notifyClipboardDataChanged.CollectionChanged += (s, e) => UpdateAllowedClipboardFormatIdsForPaste();
			}

			notifyClipboardDataChanged = ResultPaneClipboardSupport.ClipboardData as System.Collections.Specialized.INotifyCollectionChanged;

			if (notifyClipboardDataChanged != null)
			{
				notifyClipboardDataChanged.CollectionChanged += (s, e) => UpdateClipboardData();
			}
		}

		private void UpdateAllowedClipboardFormatIdsForPaste()
		{
			if (ResultPaneClipboardSupport == null || ResultPaneClipboardSupport.AllowedClipboardFormatIdsForPaste == null)
			{
				// With no source, an empty array replaces any earlier list of paste formats.
				SelectionData.SetAllowedClipboardFormatIdsForPaste(new string[] {});
			}
			else
			{
				SelectionData.SetAllowedClipboardFormatIdsForPaste(ResultPaneClipboardSupport.AllowedClipboardFormatIdsForPaste.ToArray());
			}
		}

		private void UpdateClipboardData()
		{
			// Use the "All at once" MMC update mechanism.  This minimises use of the message loop
			// to make the transaction.
			SelectionData.BeginUpdates();
			try
			{
				// We need to clear any old stuff.
				foreach (var item in _clipboardData)
				{
					// Removal uses the format ids recorded in _clipboardData, so only entries this
					// class added are taken out. For example, if A and B were published and the
					// source now holds B and C, A and B are removed and then B and C are added.
					SelectionData.SharedData.Remove(item.ClipboardFormatId);
				}

				_clipboardData.Clear();

				// Returning here still runs the finally block, so MMC receives the cleared shared
				// data.
				if (ResultPaneClipboardSupport == null || ResultPaneClipboardSupport.ClipboardData == null)
					return;

				foreach (var item in ResultPaneClipboardSupport.ClipboardData)
				{
					var mmcItem = new WritableSharedDataItem(item.ClipboardFormatId, item.IsDynamic);

					// Fixed items get their bytes now. Dynamic items would be answered later
					// through OnGetSharedData.
					if (!item.IsDynamic)
					{
						mmcItem.SetData(item.Data);
					}

					SelectionData.SharedData.Add(mmcItem);
					_clipboardData.Add(item);
				}
			}
			finally
			{
				// All changes are sent to MMC in one Update before EndUpdates closes the batch.
				SelectionData.Update(null, false, null, SelectionData.SharedData);
				SelectionData.EndUpdates();
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		protected override byte[] OnGetSharedData(object selectionObject, WritableSharedDataItem item, SyncStatus status)
		{
			// Do we have this in our collection of clipboard items?
			// This is in 2 parts, we first ask for our data, and then if that's not null,
			// we check for dynamic data.  This "step over" simplifies the C# code below
			var sharedItem = _clipboardData.FirstOrDefault(x => x.ClipboardFormatId == item.ClipboardFormatId);

			// Formats this class did not publish are left to the base FormView.
			if (sharedItem == null)
			{
				return base.OnGetSharedData(selectionObject, item, status);
			}

			if (!sharedItem.IsDynamic)
			{
				return sharedItem.Data;
			}

			if (sharedItem.DataFunc == null)
			{
				return null;
			}

			// The DataFunc result is returned before the SyncActionContext is disposed.
			using (var syncContext = new SyncActionContext(status))
			{
				return sharedItem.DataFunc(syncContext);
			}
		}

		private IUnityContainer Container { get; set; }
		/// <summary>
		/// Mirrors the items currently placed in SelectionData.SharedData and is the lookup table
		/// for OnGetSharedData.
		/// </summary>
		private readonly List<ClipboardItem> _clipboardData = new List<ClipboardItem>();

		private IResultPaneClipboardSupport ResultPaneClipboardSupport { get; set; }		
		/// <summary>
		/// Throws NullReferenceException until OnInitializeInternal has set View.
		/// </summary>
		private ResultPaneContext ResultPaneContext { get { return View.ResultPaneContext; } }
		private MainFormViewControl View { get; set; }

		private void OnResultPaneClipboardSupportPropertyChanged(object s, PropertyChangedEventArgs e)
		{
			// A null or empty property name means all properties changed, so both lists are
			// refreshed. A name such as ClipboardData refreshes only the clipboard items.
			var propertyNameIsEmpty = string.IsNullOrEmpty(e.PropertyName);

			if (propertyNameIsEmpty || e.PropertyName == ReflectionUtilities.GetPropertyName(() => ResultPaneClipboardSupport.AllowedClipboardFormatIdsForPaste))
			{
				UpdateAllowedClipboardFormatIdsForPaste();
			}

			if (propertyNameIsEmpty || e.PropertyName == ReflectionUtilities.GetPropertyName(() => ResultPaneClipboardSupport.ClipboardData))
			{
				UpdateClipboardData();
			}
		}
	}
}
