using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.ManagementConsole;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
	///<summary>
	/// Provides information about an asynchronous action.  This object is specific to MMC.
	///</summary>
	public abstract class ActionContext
	{
		///<summary>
		/// This data structure is used to transfer information and state from this object into MMC and back.
		/// MMC expects it to be a managed COM object and it must therefore be a COM object deriving from
		/// IUnknown, and it also has to be marked as ComVisible(true).
		///</summary>
		public object ActionData { get; internal set; }

		///<summary>
		/// Completes the operation.
		///</summary>
		///<param name="completionText">The text to display when the operation has completed, e.g., "Retrieved 100 records" or "Failed to retrieve records".</param>
		///<param name="success">Whether the operation succeeded or not.</param>
		public virtual void Complete(string completionText, bool success)
		{
			// Derived classes that override Complete must call this base so
			// WasCompletedSuccessfully reflects the last outcome reported.
			WasCompletedSuccessfully = success;
		}

		///<summary>
		/// Reports the progress of the current work.  This method is thread-safe.
		///</summary>
		///<param name="workProcessed">The amount of work processed.  See also totalWork below.</param>
		///<param name="totalWork">The total amount of work to be processed.  This value can change from call to
		/// call.  For example, if 100 records were to be retrieved but 10 additional ones were discovered
		/// during processing, the totalWork value would go from 100 to 110.</param>
		public abstract void ReportProgress(int workProcessed, int totalWork, string statusText);

		///<summary>
		/// Gets or sets the name of the action.  This string is the "main title" in the Tasks window.
		///</summary>
		public abstract string Title { get; set; }

		/// <summary>
		/// False until Complete runs; set only by Complete here, so it stays false for an action
		/// that never completes.
		/// </summary>
		public bool WasCompletedSuccessfully { get; protected set; }
	}

	///<summary>
	/// Provides arguments to an asynchronous action.  An instance of this class is given
	/// to an BeginXYZ function as part of the call.  This data structure is specific to
	/// MMC.
	///</summary>
	public sealed class AsyncActionEventArgs : EventArgs
	{
		/// <summary>
		/// Internal so only this assembly can wrap an MMC status object into event arguments.
		/// </summary>
		internal AsyncActionEventArgs(AsyncActionContext context)
		{
			Context = context;
		}

		public AsyncActionContext Context { get; private set; }
	}

	///<summary>
	/// Provides arguments to a synchronous action.  This data structure is specific to
	/// MMC.
	///</summary>
	public sealed class SyncActionEventArgs : EventArgs
	{
		internal SyncActionEventArgs(SyncActionContext context)
		{
			Context = context;
		}

		public SyncActionContext Context { get; private set; }
	}

	/// <summary>
	/// Forwards every call to the MMC AsyncStatus it wraps, so progress, title and completion
	/// appear in the console's own status display.
	/// </summary>
	public sealed class AsyncActionContext : ActionContext
	{
		private readonly AsyncStatus _asyncStatus;

		internal AsyncActionContext(AsyncStatus asyncStatus)
		{
			_asyncStatus = asyncStatus;
		}

		/// <summary>
		/// MMC is told first; the base flag is set only if the MMC call returns without throwing.
		/// </summary>
		public override void Complete(string completionText, bool success)
		{
			_asyncStatus.Complete(completionText, success);
			base.Complete(completionText, success);
		}

		/// <summary>
		/// Not recorded locally; the numbers pass straight to MMC, so totalWork may grow between
		/// calls as the base contract allows.
		/// </summary>
		public override void ReportProgress(int workProcessed, int totalWork, string statusText)
		{
			_asyncStatus.ReportProgress(workProcessed, totalWork, statusText);
		}

		public override string Title
		{
			get { return _asyncStatus.Title;  }
			set { _asyncStatus.Title = value; }
		}

		/// <summary>
		/// Hands completion to the caller, who must then call Complete, or the action stays open in
		/// MMC.
		/// </summary>
		public void EnableManualCompletion()
		{
			_asyncStatus.EnableManualCompletion();
		}
	}
}
