namespace Obrotro.Console.CommonControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Reflection;
	using System.Threading;
	using System.Windows;
	using System.Windows.Threading;
	using Obrotro.Console.Common;
	using Obrotro.Console.Common.ServiceOperation;
	using Obrotro.Console.CommonControls.Commands;
	using Obrotro.Console.CommonControls.DialogHost;
	using Obrotro.Console.CommonControls.PropertyChangedSupport;
	using Obrotro.Console.CommonControls.Services;
	using Obrotro.Console.CommonControls.Wizard;
	using Microsoft.Practices.Unity;

	/// <summary>
	/// This base class enforces a few established design patterns
	/// for view models.  First, it will automatically implement
	/// INotifyPropertyChanged by raising event notifications when a
	/// changed property is detected.  Second, it implements
	/// IDisposable, per WPF, because we use weak events to avoid
	/// memory leaks.  Third, it requires construction to occur on a
	/// UI thread, which is expected for WPF.  Fourth, backgrounding
	/// containment is provided wherein responses and notifications
	/// should only occur on a UI thread.
	/// </summary>
	public abstract class ViewModelBase : IDisposable, IWeakEventListener, IUsesUnityContainer, IDataErrorInfo, INotifyPropertyChanged
	{
		private bool _isSelected;
		private bool _disposed;
		private IDictionary<Type, EventHandler> _weakEventHandlers;
		private HashSet<ICancellable> _backgroundOperations;
		/// <summary>
		/// Volatile because VerifyCanceled reads it from background threads without taking the
		/// lock.
		/// </summary>
		private volatile bool _cancelled;
		private IDictionary<string, Func<string>> _errorHandlers;
		/// <summary>
		/// Holds the registration order of error handlers. It is kept apart from the dictionary
		/// because dictionary enumeration order is not defined, and EvaluateLocalErrors reports
		/// errors in this order.
		/// </summary>
		private IList<string> _errorsHandlersOrder;
		private bool _updatingErrors;
		private IDictionary<string, string> _errors;
		private PropertyChangedListener _propertyChangedListener;
		private readonly PropertyBag _propertyBag;
		private bool _logLinkDependentPropertyNotifications;
		/// <summary>
		/// Starts as false, not null, so the view sees an unchecked state until something sets it.
		/// </summary>
		private Nullable<bool> _isChecked = false;
		private bool _isEnabled = true;
		private readonly object _errorLock = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewModelBase"/> class.
		/// </summary>
		/// <param name="container">
		/// <para>Cannot be <see langword="null"/>.</para>
		/// </param>
		/// <param name="safeForNonDispatcherThread">
		///	<para>Set to <see langword="true"/> to indicate that the object was designed
		/// to be used from a thread that isn't necessarily a Dispatcher thread.</para>
		/// </param>
		/// <exception cref="ArgumentNullException"><para><paramref name="container"/> is
		/// <see langword="null"/>.</para></exception>
		/// <exception cref="InvalidOperationException">
		///	<para><paramref name="safeForNonDispatcherThread "/> is <see langword="false"/> and the object is
		/// created on a thread that isn't the same as
		/// <see cref="ContainerExtensions.Dispatcher(IUnityContainer)"/>.</para>
		/// </exception>
		protected ViewModelBase(IUnityContainer container, bool safeForNonDispatcherThread)
		{
			if (container == null)
			{
				throw new ArgumentNullException("container");
			}

			Container = container;
			var dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
			if (safeForNonDispatcherThread == false)
			{
				// The Dispatcher property resolves from Container, so Container must be assigned
				// above and the container must already hold a Dispatcher. A thread with no
				// dispatcher gets null from FromThread and fails this check as well.
				if (dispatcher == null || dispatcher != Dispatcher)
				{
					TraceMsg("ERROR: ViewModel created on non Dispatcher thread");

					throw new InvalidOperationException("ViewModel created on non Dispatcher thread");
				}
			}

			_propertyBag = new PropertyBag();
			// Bag notifications go through OnPropertyChanged, so they reset stored errors just
			// like direct property changes. The subscription comes after the thread check, so a
			// failed construction subscribes nothing.
			_propertyBag.PropertyChanged += PropertyBagPropertyChanged;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewModelBase"/> class.
		/// </summary>
		/// <param name="container">
		/// <para>Cannot be <see langword="null"/>.</para>
		/// </param>
		/// <exception cref="ArgumentNullException"><para><paramref name="container"/> is
		/// <see langword="null"/>.</para></exception>
		/// <exception cref="InvalidOperationException">
		///	<para>The object is created on a thread that isn't the same as
		/// <see cref="ContainerExtensions.Dispatcher(IUnityContainer)"/>.</para>
		/// </exception>
		protected ViewModelBase(IUnityContainer container)
			: this(container, false)
		{
		}

		/// <summary>
		/// Enables debugging of <see cref="INotifyPropertyChanged.PropertyChanged"/>
		/// events and calls to <see cref="OnPropertyChanged"/>.
		/// </summary>
		[Conditional("DEBUG")]
		protected void EnablePropertyChangedDebugging()
		{
			// Because of Conditional("DEBUG"), calls to this method are removed from callers
			// compiled without DEBUG, so those builds never create the listener through it.
			EnsurePropertyChangedListener();
			_propertyChangedListener.DebuggingEnabled = true;
		}

		/// <summary>
		/// Called when <see cref="IsSelected "/> is changed to allow a derived type
		/// to veto the change by returning <see langword="false "/>.
		/// </summary>
		/// <param name="newValue">
		/// <para>The new value of the <see cref="IsSelected "/> property</para>
		/// </param>
		/// <returns>
		/// <para><see langword="true "/> if the view model will change the
		/// <see cref="IsSelected "/> property.</para>
		/// </returns>
		protected virtual bool OnBeforeIsSelectedChanged(bool newValue)
		{
			return true;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the view model is
		/// selected.  This property is set by the application, and is
		/// used to fire the <see cref="IsSelectedChanged"/> event.
		/// </summary>
		/// <value>
		/// <para><see langword="true"/> if the view model is selected, otherwise,
		/// <see langword="false"/>.</para>
		/// </value>
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}

			set
			{
				if (_isSelected == value)
				{
					return;
				}

				// Called only when the value actually differs. A veto leaves the field untouched
				// and raises no events.
				if (OnBeforeIsSelectedChanged(value) == false)
				{
					return;
				}

				_isSelected = value;
				// Notifications come in this order: PropertyChanged first, then Selected when the
				// new value is true, then IsSelectedChanged.
				OnPropertyChanged(() => IsSelected);
				OnIsSelectedChanged();
			}
		}

		/// <summary>
		/// Gets or sets whether the view model is checked.
		/// </summary>
		/// <value>
		/// <para><see langword="true"/> if the view model is checked, otherwise <see langword="false"/>.</para>
		/// </value>
		public Nullable<bool> IsChecked
		{
			get
			{
				return _isChecked;
			}
			set
			{
				if (_isChecked == value)
				{
					return;
				}

				// SetIsChecked raises PropertyChanged and IsCheckedChanged;
				// IsCheckedChangedViaProperty follows only on this path. Nullable equality treats
				// null and false as different, so moving from false to null notifies.
				SetIsChecked(value);
				OnIsCheckedChangedViaProperty();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the view model is enabled.
		/// </summary>
		/// <value>
		/// <para><see langword="true"/> if the view model is enabled and can be used;
		/// otherwise <see langword="false"/>.</para>
		/// </value>
		/// <remarks>
		/// <para>This propertyn defaults to <see langword="true"/>.</para>
		/// </remarks>
		public bool IsEnabled
		{
			get
			{
				return _isEnabled;
			}

			set
			{
				if (_isEnabled == value)
				{
					return;
				}

				_isEnabled = value;
				OnPropertyChanged(() => IsEnabled);
				OnIsEnabledChanged();
			}
		}

		/// <summary>
		/// Sets the <see cref="IsChecked "/>property directly to
		/// notify a view that the value has changed.
		/// </summary>
		/// <param name="value">
		/// <para>The value of <see cref="IsChecked "/>.</para>
		/// </param>
		protected void SetIsChecked(Nullable<bool> value)
		{
			// There is no equality check here, so each call notifies, even when passed the current
			// value.
			_isChecked = value;
			OnPropertyChanged(() => IsChecked);
			OnIsCheckedChanged();
		}

		/// <summary>
		/// Gets the <see cref="IUnityContainer"/> supplied in the constructor.
		/// </summary>
		/// <value>
		/// <para>The <see cref="IUnityContainer"/> supplied in the constructor.</para>
		/// </value>
		public IUnityContainer Container { get; private set; }


		/// <summary>
		/// Gets a value indicating the <see cref="IDialogHost"/> currently hosting
		/// the current window.
		/// </summary>
		/// <value>
		/// <para>The <see cref="IDialogHost"/> instance currently hosting the window.</para>
		/// </value>
		protected IDialogHost DialogHost
		{
			get
			{
				// Resolved from the container on every access; nothing is cached.
				return Container.Resolve<IDialogHost>();
			}
		}

		/// <summary>
		/// Gets the <see cref="Dispatcher"/> associated with the View that is
		/// using this ViewModel.
		/// </summary>
		/// <value>
		/// <para>The <see cref="Dispatcher"/> associated with the View that is
		/// using this ViewModel.</para>
		/// </value>
		protected Dispatcher Dispatcher
		{
			get
			{
				return Container.Resolve<Dispatcher>();
			}
		}

		/// <summary>
		/// Invokes the method on the UI thread.
		/// </summary>
		/// <remarks>
		/// This method <em>should</em> be used as opposed to Invoke on
		/// the Dispatcher since this is a pre-constructed delegate
		/// (i.e. saves allocation of a new delegate).
		/// This method is called form backgrounding tasks.
		/// </remarks>
		/// <param name="action">A delegate to a method that takes no arguments and does not return a value.</param>
		protected void Invoke(Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			// Only the action itself is timed. Marshalling to the UI thread and waiting for it
			// happen outside the timer.
			InvokeUntimed(() =>
			{
				using (new UIResponseTimer(
				  string.Format(CultureInfo.InvariantCulture, "{0}.Invoke(...)", GetType())))
				{
					action();
				}
			});
		}

		/// <summary>
		/// Invokes the method on the UI thread.
		/// </summary>
		/// <remarks>
		/// This method <em>should</em> be used as opposed to Invoke on
		/// the Dispatcher since this is a pre-constructed delegate
		/// (i.e. saves allocation of a new delegate.)
		/// </remarks>
		/// <param name="action">The delegate to invoke.</param>
		protected void InvokeUntimed(Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			// Read once because each access resolves from the container, so the check and the
			// invoke use the same instance.
			var dispatcher = Dispatcher;
			using (var logScope = Log.EnterLogScope("Dispatcher.Invoke(" + action.GetDisplayName() + ")"))
			{
				var logScopeId = logScope.ScopeId;
				// On the UI thread the action runs inline, within the current log scope. Otherwise
				// Dispatcher.Invoke blocks the caller until the UI thread has run the action. The
				// scope id is carried over so the action's log entries stay in the caller's scope.
				if (dispatcher.CheckAccess())
				{
					action();
				}
				else
				{
					dispatcher.Invoke((Action)(() =>
					{
						using (Log.CloneLogScope(logScopeId))
						{
							action();
						}
					}));
				}
			}
		}

		/// <summary>
		/// Invokes the action on the UI thread without exception handling.
		/// </summary>
		/// <param name="action">The action to execute.</param>
		/// <exception cref="ArgumentNullException">The action is <see langword="null"/>.</exception>
		protected void InvokeUntimedWithoutExceptionHandling(Action action)
		{
			DispatcherHelpers.InvokeUntimedWithoutExceptionHandling(Dispatcher, action);
		}

		/// <summary>
		/// Invokes the method on the UI thread.
		/// </summary>
		/// <remarks>
		/// This method <em>should</em> be used as opposed to Invoke on
		/// the Dispatcher since this is a pre-constructed delegate
		/// (i.e. saves allocation of a new delegate).
		/// </remarks>
		/// <param name="action">A delegate to a method that takes a single argument and does not return a value.</param>
		/// <param name="parameter">The value to pass to the action.</param>
		/// <typeparam name="T"><para>The parameter type.</para><para>variable can be null.</para></typeparam>
		protected void Invoke<T>(Action<T> action, T parameter)
		{
			// Goes straight to the dispatcher, so unlike Invoke there is no null check, no timing
			// and no log scope here.
			Dispatcher.Invoke(action, parameter);
		}

		/// <summary>
		/// Invokes the specified action for each item of a sequence on the ui thread.
		/// </summary>
		/// <typeparam name="T">The type of items in the sequence.</typeparam>
		/// <param name="items">The items to invoke the method for.</param>
		/// <param name="itemAction">The method invoked for each one of the items.</param>
		public void InvokeForEach<T>(IEnumerable<T> items, Action<T> itemAction)
		{
			DispatcherHelpers.InvokeForEach<T>(Dispatcher, items, itemAction);
		}

		/// <summary>
		/// Verifies the the method is called from a background thread.
		/// </summary>
		protected void VerifyNotOnDispatcherThread()
		{
			DispatcherHelpers.VerifyNotOnDispatcherThread(Dispatcher);
		}


		#region Events



		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The event that fires when the <see cref="IsSelected"/> property
		/// is changed.
		/// </summary>
		public event EventHandler IsSelectedChanged;

		/// <summary>
		/// Occurs when <see cref="IsSelected"/> is set to <see langword="true"/>.
		/// </summary>
		/// <seealso cref="IsSelectedChanged"/>
		public event EventHandler Selected;

		/// <summary>
		/// Occurs when the <see cref="IsChecked"/> property is changed via
		/// property and not by explicitly calling <see cref="SetIsChecked "/>to
		/// avoid race conditions.
		/// </summary>
		public event EventHandler IsCheckedChangedViaProperty;

		/// <summary>
		/// Occurs when the <see cref="IsEnabled"/> property is changed.
		/// </summary>
		public event EventHandler IsEnabledChanged;

		/// <summary>
		/// Occurs when <see cref="IsChecked"/> is changed by calling
		/// <see cref="SetIsChecked"/> to avoid race conditions.
		/// </summary>
		public event EventHandler IsCheckedChanged;

		/// <summary>
		/// Fires an event, if the handler is non-<see langword="null"/>.
		/// </summary>
		/// <param name="handler">The event handler.</param>
		protected void FireEvent(EventHandler handler)
		{
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Invokes the <see cref="IsSelectedChanged"/> event.
		/// </summary>
		protected virtual void OnIsSelectedChanged()
		{
			if (IsSelected)
			{
				OnSelected();
			}

			FireEvent(IsSelectedChanged);
		}

		/// <summary>
		/// Invokes the <see cref="Selected"/> event.
		/// </summary>
		protected virtual void OnSelected()
		{
			FireEvent(Selected);
		}

		/// <summary>
		/// Invokes the <see cref="IsCheckedChangedViaProperty"/> event.
		/// </summary>
		protected virtual void OnIsCheckedChangedViaProperty()
		{
			FireEvent(IsCheckedChangedViaProperty);
		}

		/// <summary>
		/// Invokes the <see cref="IsCheckedChanged"/> event.
		/// </summary>
		protected virtual void OnIsCheckedChanged()
		{
			FireEvent(IsCheckedChanged);
		}

		/// <summary>
		/// Invokes the <see cref="IsEnabledChanged "/> event.
		/// </summary>
		protected virtual void OnIsEnabledChanged()
		{
			FireEvent(IsEnabledChanged);
		}

		#endregion Events

		#region Dispose

		/// <summary>
		/// Dispose of the object.  IViewModels are 'disposed' just
		/// like views via weak events to avoid memory loads.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Provides the dispose pattern, where callers can override this method
		/// to specify that the class has been disposed.
		/// See <see href="http://msdn2.microsoft.com/en-us/library/b1yfkh5e.aspx"/>
		/// for more information.
		/// </summary>
		/// <param name="disposing">
		/// If <see langword="true"/>, called from Dispose; otherwise, called
		/// from the finalizer.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// This only sets the flag that CheckDisposed reads. Overrides must call the base
			// method so the flag still gets set.
			_disposed = true;
		}

		/// <summary>
		/// Checks whether the class has been disposed, and throws
		/// an <see cref="System.ObjectDisposedException"/> if it has.
		/// </summary>
		protected void CheckDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(
				 string.Format(CultureInfo.CurrentCulture,
					"The {0} class has already been disposed",
					GetType()
				 )
				);
			}
		}

		/// <summary>
		/// Handles the weak event.
		/// </summary>
		/// <param name="managerType">The type of the WeakEventManger that is receiving the notification. 
		/// This can be used to access an event specific WeakEventManager.</param>
		/// <param name="sender">
		/// <para>The source of the event.</para>
		/// <para>variable can be null</para>
		/// </param>
		/// <param name="e">
		/// <para>A <see cref="System.EventArgs "/> that contains the event data. This object must implement or
		/// derive from System.EventArgs .</para>
		/// </param>
		/// <returns>
		/// <para><see langword="true"/> if the listener handled the event.
		/// It is considered an error for this to return
		/// <see langword="false"/> when the event is delivered via the
		/// event manager.</para>
		/// </returns>
		public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
		{
			EventHandler handler;
			// Returns false for a manager type with no registered handler, including before any
			// registration at all.
			if (_weakEventHandlers != null && _weakEventHandlers.TryGetValue(managerType, out handler))
			{
				handler(sender, e);

				return true;
			}
			return false;
		}

		/// <summary>
		/// Registers the weak event handler.
		/// </summary>
		/// <param name="managerType">Type of the manager.</param>
		/// <param name="handler">The handler.</param>
		protected void RegisterWeakEventHandler(Type managerType, EventHandler handler)
		{
			EnsureWeakEventHandlers();
			// Allows one handler per manager type; registering the same type twice throws
			// ArgumentException from the dictionary.
			_weakEventHandlers.Add(managerType, handler);
		}

		/// <summary>
		/// Cancels all pending asynchronous operations.
		/// </summary>
		/// <param name="preventNewOperations">
		///		<para>Pass <see langword="true"/> to indicate that the view model should be
		///	prevented from starting any new <see cref="ICancellable"/> instances.</para>
		/// </param>
		protected void CancelOperations(bool preventNewOperations)
		{
			// Throws InvalidOperationException when called off the UI thread.
			Dispatcher.VerifyAccess();
			if (_backgroundOperations == null)
			{
				return;
			}

			Log.TraceMsg("{0}.CancelOperations() :", GetType());

			lock (_backgroundOperations)
			{
				if (preventNewOperations)
				{
					// This latches for the life of the object, since nothing in this class resets
					// it. Every operation registered afterwards is cancelled immediately, and
					// VerifyCanceled throws from then on.
					_cancelled = true;
				}

				foreach (var operation in _backgroundOperations)
				{
					Log.TraceMsg("    " + operation);
					operation.Cancel();
				}

				// The cancelled set is dropped. A later RegisterCancelableOperation starts a new
				// set, and deregistering an operation from the old set is ignored.
				_backgroundOperations = null;
			}

			OnCancelOperations(preventNewOperations);
		}

		/// <summary>
		/// Invokes when operations are being cancelled.
		/// </summary>
		/// <param name="preventNewOperations">
		///		<para>Pass <see langword="true"/> to indicate that the view model should be
		///	prevented from starting any new <see cref="ICancellable"/> instances.</para>
		/// </param>
		[SuppressMessage("Microsoft.Design", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
		protected virtual void OnCancelOperations(bool preventNewOperations)
		{
		}

		/// <summary>
		/// Registers a cancelable operation.
		/// </summary>
		/// <param name="cancellableOperation">
		///		<para>An operation that can be cancelled to register.</para>
		/// </param>
		protected void RegisterCancelableOperation(ICancellable cancellableOperation)
		{
			Log.TraceMsg("{0}.RegisterCancelableOperation({1})", GetType(), cancellableOperation);

			EnsureBackgroundOperations();
			lock (_backgroundOperations)
			{
				// When new operations are blocked, the operation is cancelled at once instead of
				// stored, so the caller gets back a cancelled operation rather than an error.
				if (_cancelled)
				{
					cancellableOperation.Cancel();
				}
				else
				{
					_backgroundOperations.Add(cancellableOperation);
				}
			}
		}

		/// <summary>
		/// Deregisters an internalOnly cancelable operation.
		/// This indicates that the operation is complete.
		/// </summary>
		/// <param name="cancellableOperation">
		///		<para>A <see cref="ICancellable"/> registered by
		///	calling <see cref="RegisterCancelableOperation"/>.</para>
		/// </param>
		protected void DeregisterCancelableOperation(ICancellable cancellableOperation)
		{
			Log.TraceMsg("{0}.DeregisterCancelableOperation({1})", GetType(), cancellableOperation);
			// No set exists before the first registration, nor after CancelOperations until the
			// next one.
			var backgroundOperations = _backgroundOperations;
			if (backgroundOperations == null)
			{
				return;
			}

			lock (backgroundOperations)
			{
				// An operation not in the set, such as one already dropped by CancelOperations, is
				// ignored.
				if (backgroundOperations.Contains(cancellableOperation))
				{
					backgroundOperations.Remove(cancellableOperation);
				}
			}
		}

		/// <summary>
		/// Throw <see cref="OperationCanceledException"/> if the operations
		/// have been cancelled.
		/// </summary>
		protected void VerifyCanceled()
		{
			if (_cancelled)
			{
				throw new OperationCanceledException();
			}
		}

		#endregion

		/// <summary>
		/// Gets the <see cref="IMessageDialog"/> used to display message dialogs.
		/// </summary>
		/// <value>
		/// <para>Returns the <see cref="IMessageDialog"/> used to display message dialogs.</para>
		/// </value>
		protected IMessageDialog MessageDialog
		{
			get
			{
				return Container.Resolve<IMessageDialog>();
			}
		}

		/// <summary>
		/// Shows a warning message in a message dialog
		/// </summary>
		/// <param name="message">
		///	<para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		protected void ShowWarningMessage(
			[Localizable(true)]
			object message)
		{
			MessageDialogExtensionMethods.ShowWarningMessage(this, message);
		}


		/// <summary>
		/// Shows a warning message in a message dialog
		/// </summary>
		/// <param name="exception">
		/// <para>The exception to be report in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		protected void ShowWarningMessage(
			Exception exception)
		{
			MessageDialogExtensionMethods.ShowWarningMessage(this, exception);
		}

		/// <summary>
		/// Shows an error message in a message dialog
		/// </summary>
		/// <param name="message">
		/// <para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		protected void ShowErrorMessage(
			[Localizable(true)]
			object message)
		{
			MessageDialogExtensionMethods.ShowErrorMessage(this, message);
		}


		/// <summary>
		/// Shows an error message in a message dialog.
		/// </summary>
		/// <param name="exception">
		/// <para>The exception to be reported in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		public void ShowErrorMessage(
			Exception exception)
		{
			MessageDialogExtensionMethods.ShowErrorMessage(this, exception);
		}


		/// <summary>
		/// Shows a collection of errors in a message dialog.
		/// </summary>
		/// <param name="errors">
		/// <para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		protected void ShowErrorMessages(UIErrorCollection errors)
		{
			MessageDialogExtensionMethods.ShowErrorMessages(this, errors);
		}

		/// <summary>
		/// Shows a question in a message dialog.
		/// </summary>
		/// <param name="message">
		/// <para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		/// <returns><para>True if the answer to the question was \"yes\", false otherwise.</para></returns>
		protected bool ShowQuestionMessage(
			[Localizable(true)]
			object message)
		{
			return MessageDialogExtensionMethods.ShowQuestionMessage(this, message);
		}

		/// <summary>
		/// Shows a message in a message dialog.
		/// </summary>
		/// <param name="message">
		/// <para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		protected void ShowMessage(
			[Localizable(true)]
			object message)
		{
			MessageDialogExtensionMethods.ShowMessage(this, message);
		}


		/// <summary>
		/// Shows an success message in a message dialog
		/// </summary>
		/// <param name="message">
		/// <para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		protected void ShowSuccessMessage(
			[Localizable(true)]
			object message)
		{
			MessageDialogExtensionMethods.ShowSuccessMessage(this, message);
		}

		/// <summary>
		/// Shows a message in a message dialog.
		/// </summary>
		/// <param name="message">
		/// <para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		/// <returns>The <see cref="MessageDialogButton"/> that was clicked by the user.</returns>
		protected MessageDialogButton ShowOkCancelMessage(
			[Localizable(true)]
			object message)
		{
			return MessageDialogExtensionMethods.ShowOkCancelMessage(this, message);
		}


		/// <summary>
		/// Shows a message in a message dialog.
		/// </summary>
		/// <param name="message">
		///	<para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <param name="customButtonText">
		///		<para>The text to be displayed in the custom button.</para>
		/// </param>
		/// <param name="customButtonHandler">
		///		<para>The delegate to be called on clicking custom button.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		/// <returns>The <see cref="MessageDialogButton"/> that was clicked by the user.</returns>
		protected MessageDialogButton ShowOkCancelMessage(
						[Localizable(true)]
						object message,
						[Localizable(true)]
			string customButtonText,
			Func<bool> customButtonHandler)
		{
			return MessageDialogExtensionMethods.ShowOkCancelMessage(this, message, customButtonText, customButtonHandler);
		}

		/// <summary>
		/// Shows a message in a message dialog.
		/// </summary>
		/// <param name="message">
		///	<para>The message to be displayed in the message dialog.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread.</para></exception>
		/// <returns>The <see cref="MessageDialogButton"/> that was clicked by the user.</returns>
		protected MessageDialogButton ShowRetryOkCancelMessage(
			[Localizable(true)]
			object message)
		{
			return MessageDialogExtensionMethods.ShowRetryOkCancelMessage(this, message);
		}

		/// <summary>
		/// Displays a wizard in a message dialog.
		/// </summary>
		/// <param name="wizard">
		/// <para>The wizard that contains the wizard pages.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread
		/// or the object is already displayed.</para></exception>
		/// <returns><para><see langword="true"/> if the wizard completed successfully.</para></returns>
		protected bool Show(WizardBaseViewModel wizard)
		{
			return MessageDialogExtensionMethods.Show(this, wizard);
		}

		/// <summary>
		/// Displays a property dialog in a message dialog.
		/// </summary>
		/// <param name="propertyDialog">
		/// <para>The property dialog that contains the property pages.</para>
		/// </param>
		/// <exception cref="InvalidOperationException"><para>Thrown if the method is not on the UI thread
		/// or the object is already displayed.</para></exception>
		/// <returns><para><see langword="true"/> if the wizard completed successfully.</para></returns>
		protected bool Show(PropertyBaseViewModel propertyDialog)
		{
			return MessageDialogExtensionMethods.Show(this, propertyDialog);
		}

		/// <summary>
		/// Shows the specified view model as a modal dialog.
		/// </summary>
		/// <param name="dialogContent">Content of the dialog.</param>
		/// <returns>true if the property sheet was closed with OK.</returns>
		protected bool Show(WindowBaseViewModel dialogContent)
		{
			return MessageDialogExtensionMethods.Show(this, dialogContent);
		}

		/// <summary>
		/// Shows a save file dialog, and returns the result.
		/// </summary>
		/// <param name="saveFileViewModel">The <see cref="SaveFileViewModel"/> containing the
		/// properties used to display the dialog.</param>
		/// <returns><see langword="true "/> if the user selected a file and clicked save,
		/// otherwise, <see langword="false "/>.</returns>
		protected bool Show(SaveFileViewModel saveFileViewModel)
		{
			return MessageDialogExtensionMethods.Show(this, saveFileViewModel);
		}

		/// <summary>
		/// Shows a folder browser dialog, and returns the result.
		/// </summary>
		/// <param name="folderBrowserViewModel">The <see cref="FolderBrowserViewModel"/> containing the
		/// properties used to display the dialog.</param>
		/// <returns><see langword="true "/> if the user selected a folder path and clicked ok,
		/// otherwise, <see langword="false "/>.</returns>
		protected bool Show(FolderBrowserViewModel folderBrowserViewModel)
		{
			return MessageDialogExtensionMethods.Show(this, folderBrowserViewModel);
		}

		/// <summary>
		/// Runs a task in a background thread.
		/// </summary>
		/// <param name="backgroundTask">
		/// <para>The background task to run.</para>
		/// </param>
		/// <param name="foregroundTask">
		/// <para>The optional foreground task to execute after the background task has
		/// completed successfully.  The values <see langword="null"/> to not execute
		/// a foreground task.</para>
		/// </param>
		/// <param name="errorHandler">
		/// <para>The optional error handler to invoke if an exception is thrown on the
		/// background thread.  The delegate's argument specifies the exception thrown by
		/// <paramref name="backgroundTask"/>.  Pass the value <see langword="null"/> to not
		/// execute an error handler.</para>
		/// </param>
		/// <param name="foregroundFinallyTask">
		/// <para>The optional foreground task to execute after the background task and
		/// foreground task.  This happens in a finally block, so it will be called in both
		/// success and failure conditions.  Pass the value <see langword="null"/> to not
		/// execute a foreground task.</para>
		/// </param>
		protected void RunBackgroundTask(
			Action backgroundTask,
			Action foregroundTask,
			Action<Exception> errorHandler,
			Action foregroundFinallyTask)
		{
			if (backgroundTask == null)
			{
				throw new ArgumentNullException("backgroundTask");
			}

			// Nothing registers this job as an ICancellable, so CancelOperations does not reach it
			// unless the caller registers one itself.
			var backgroundWorker = new BackgroundWorker();
			var logScopeId = Guid.Empty;
			Exception backgroundException = null;

			// DoWork runs on a thread pool thread. The exception is caught here rather than left
			// in the completion arguments, so the log scope ends normally and the completion
			// handler decides how to report it.
			backgroundWorker.DoWork += delegate
			{
				using (var logScope =
				 Log.EnterLogScope("RunBackgroundTask"))
				{
					// This is shared with the completion handler, which reopens the same scope on
					// the other thread. It stays empty only if DoWork never entered its scope.
					logScopeId = logScope.ScopeId;
					try
					{
						backgroundTask();
					}
					catch (Exception ex)
					{
						backgroundException = ex;
					}
				}
			};

			// BackgroundWorker raises this on the synchronization context that was current when
			// RunWorkerAsync was called. The foreground, error and finally tasks therefore run on
			// the UI thread only when this method is called from it.
			backgroundWorker.RunWorkerCompleted += delegate
			{
				var previousLogScope = Log.CloneLogScope(logScopeId);
				try
				{

					try
					{
						if (backgroundException != null)
						{
							if (errorHandler != null)
							{
								// The handler receives the original, unwrapped exception. The
								// foreground task is skipped and the finally task still runs.
								errorHandler(backgroundException);
							}
							else
							{
								// With no error handler, the background exception is wrapped and
								// thrown into the outer catch below, which shows it in an error
								// dialog. The original is kept as the inner exception.
								throw new TargetInvocationException(backgroundException);
							}
						}
						else if (foregroundTask != null)
						{
							try
							{
								foregroundTask();
							}
							catch (Exception ex)
							{
								// A foreground failure goes to the same error handler as a
								// background failure. An exception thrown by the handler itself
								// falls through to the outer catch.
								if (errorHandler != null)
								{
									errorHandler(ex);
								}
								else
								{
									throw;
								}
							}
						}
					}
					finally
					{
						if (foregroundFinallyTask != null)
						{
							foregroundFinallyTask();
						}
					}
				}
				catch (Exception ex)
				{
					// Anything that escapes the handlers or the finally task ends up here, so no
					// exception leaves the completion event; it is shown to the user instead. This
					// includes a failure in foregroundFinallyTask.
					ShowErrorMessage(ex);
				}
				finally
				{
					if (previousLogScope != null)
					{
						previousLogScope.Dispose();
					}
				}
			};

			// Returns at once; the foreground tasks run later, when the worker completes.
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs a task in a background thread.
		/// </summary>
		/// <param name="backgroundTask">
		/// <para>The background task to run.</para>
		/// </param>
		/// <param name="foregroundTask">
		/// <para>The optional foreground task to execute after the background task has
		/// completed successfully.  The values <see langword="null"/> to not execute
		/// a foreground task.</para>
		/// </param>
		/// <param name="errorHandler">
		/// <para>The optional error handler to invoke if an exception is thrown on the
		/// background thread.  The delegate's argument specifies the exception thrown by
		/// <paramref name="backgroundTask"/>.  Pass the value <see langword="null"/> to not
		/// execute an error handler.</para>
		/// </param>
		protected void RunBackgroundTask(
			Action backgroundTask,
			Action foregroundTask,
			Action<Exception> errorHandler)
		{
			RunBackgroundTask(backgroundTask, foregroundTask, errorHandler, null);
		}

		/// <summary>
		/// Runs a task in a background thread with an error handler.
		/// </summary>
		/// <param name="backgroundTask">
		/// <para>The background task to run.</para>
		/// </param>
		/// <param name="errorHandler">
		/// <para>The optional error handler to invoke if an exception is thrown on the
		/// background thread.  The delegate's argument specifies the exception thrown by
		/// <paramref name="backgroundTask"/>.  Pass the value <see langword="null"/> to not
		/// execute an error handler.</para>
		/// </param>
		protected void RunBackgroundTask(
			Action backgroundTask,
			Action<Exception> errorHandler)
		{
			RunBackgroundTask(backgroundTask, null, errorHandler, null);
		}

		/// <summary>
		/// Runs a task in a background thread.
		/// </summary>
		/// <param name="backgroundTask">
		/// <para>The background task to run.</para>
		/// </param>
		/// <param name="foregroundTask">
		/// <para>The optional foreground task to execute after the background task has
		/// completed successfully.  The values <see langword="null"/> to not execute
		/// a foreground task.</para>
		/// </param>
		protected void RunBackgroundTask(
			Action backgroundTask,
			Action foregroundTask)
		{
			RunBackgroundTask(backgroundTask, foregroundTask, null, null);
		}

		/// <summary>
		/// Runs a task in a background thread.
		/// </summary>
		/// <param name="backgroundTask">
		/// <para>The background task to run.</para>
		/// </param>
		protected void RunBackgroundTask(
			Action backgroundTask)
		{
			RunBackgroundTask(backgroundTask, null, null, null);
		}

		/// <summary>
		/// Creates a command that runs the action.
		/// </summary>
		protected SimpleCommand NewSimpleCommand(Action execute)
		{
			return new SimpleCommand(execute);
		}

		/// <summary>
		/// Creates a command that runs the action when the predicate allows it.
		/// </summary>
		protected DelegateCommand NewDelegateCommand(Action<object> execute, Predicate<object> canExecute = null)
		{
			return new DelegateCommand(execute, canExecute);
		}

		#region Property Change Support 


		/// <summary>
		/// Notifies the <see cref="PropertyChanged"/> event when the
		/// specified <paramref name="property"/> has been modified.
		/// For optimal coding style, implement a private variable storing
		/// all property values, and return this in the property GET operation, and within
		/// a property SET operation, assign the private variable, and then call this method.
		/// </summary>
		/// <typeparam name="T">
		/// <para>Return type of the property.</para>
		/// </typeparam>
		/// <param name="property">
		/// <para>An expression specifying a public property on this view model.</para>
		/// </param>
		/// <remarks>
		/// <para>Usage example:</para>
		/// <code>
		///	public class MyVM: ViewModelBase
		///	{
		///		private int _offset;
		///		public int Offset
		///		{
		///			get { return _offset; }
		///			set
		///			{
		///				if (value != _offset)
		///				{
		///					_offset = value;
		///					OnPropertyChanged(() =&gt; Offset);
		///				}
		///			}
		///		}
		///	}
		/// </code>
		/// </remarks>
		protected void OnPropertyChanged<T>(
		 Expression<Func<T>> property)
		{
			var name = ReflectionUtilities.GetPropertyName(property);
			OnPropertyChanged(name);
		}

		/// <summary>
		/// Called when the property has changed to fire change notifications and to ensure
		/// derived classes have an opportunity to modify which values are returned based
		/// on the new property state.
		/// </summary>
		/// <param name="propertyName">
		/// <para>Name of the property that was changed.</para>
		/// <para>variable cannot be null.</para>
		/// </param>
		private void OnPropertyChanged(string propertyName)
		{
			// A plain property change sets the stored error to null rather than removing the key.
			// The indexer then reports no error until a handler or SetError runs again. Once the
			// dictionary exists, a null name throws here.
			if (_updatingErrors == false && _errors != null)
			{
				_errors[propertyName] = null;
			}

			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Occurs when the <see cref="PropertyBag"/> raises the
		/// <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="sender">
		///	<para>The event sender.</para>
		/// </param>
		/// <param name="e">
		///	<para>The event data.</para>
		/// </param>
		void PropertyBagPropertyChanged(object sender,
										PropertyChangedEventArgs e)
		{
			OnPropertyChanged(e.PropertyName);
		}

		#endregion

		#region Property Bag

		/// <summary>
		/// Gets a <see cref="PropertyBag"/> which can be used to build complex properties via
		/// a fluent interface.
		/// </summary>
		/// <remarks>
		/// <para>See <see cref="PropertyBag"/> for additional information.</para>
		/// </remarks>
		/// <value>
		/// <para>The property bag which can be used to build complex properties.</para>
		/// </value>
		protected PropertyBag PropertyBag
		{
			get { return _propertyBag; }
		}

		#endregion

		#region Errors



		/// <summary>
		/// Sets an error on the specified view model property.
		/// </summary>
		/// <param name="property">The name of the view model property.</param>
		/// <param name="error">The error message to set.</param>
		private void SetError(string property, string error)
		{
			EnsureErrors();

			string currentError;
			_errors.TryGetValue(property, out currentError);
			// A missing key and a key holding null both read back as null, so clearing an error
			// that is already clear returns here without a notification. Example: after a property
			// change has reset "Name" to null, SetError("Name", null) does nothing, while
			// SetError("Name", "Required") stores the text and notifies.
			if (currentError == error)
			{
				return;
			}

			bool wasChanged = false;
			if (error == null)
			{
				if (currentError != null)
				{
					// The key is removed rather than set to null. Both read back as null through
					// the indexer.
					_errors.Remove(property);
					wasChanged = true;
				}
			}
			else
			{
				_errors[property] = error;
				wasChanged = true;
			}

			if (wasChanged)
			{
				lock (_errorLock)
				{
					// While this flag is set, OnPropertyChanged skips its reset step. That way the
					// notification telling the binding about the new error does not overwrite the
					// message just stored. Without it, SetError(x, "Required") would store the
					// text and then set it back to null before the view could read it.
					_updatingErrors = true;
					OnPropertyChanged(property);
					_updatingErrors = false;
				}
			}
		}

		/// <summary>
		/// Evaluates the specified property.
		/// </summary>
		/// <param name="property">The property to evaluate.</param>
		/// <returns>An error if the property is invalid, otherwise null.</returns>
		private string EvaluateError(string property)
		{
			if (_errorHandlers == null)
			{
				return null;
			}

			Func<string> errorHandler;
			string error = null;
			// With no registered handler, the stored error is left untouched and null is returned,
			// so an error set through SetError survives this call.
			if (_errorHandlers.TryGetValue(property, out errorHandler))
			{
				error = errorHandler();
				SetError(property, error);
			}

			return error;
		}


		/// <summary>
		/// Registers an error handler for the specified property.
		/// </summary>
		/// <typeparam name="T">The type of the property being represented as an expression.</typeparam>
		/// <param name="property">The property associated with the error handler expressed as a lambda expression.</param>
		/// <param name="function">The function to evaluate to determine whether the property is valid.</param>
		protected void RegisterPropertyErrorHandler<T>(
		 Expression<Func<T>> property,
			Func<string> function)
		{
			if (function == null)
			{
				throw new ArgumentNullException("function");
			}

			EnsureErrorHandlers();
			var name = ReflectionUtilities.GetPropertyName(property);
			try
			{
				// Dictionary.Add throws on a duplicate name before the order list is touched. The
				// two collections therefore stay in step, and a second registration for the same
				// property surfaces as InvalidOperationException.
				_errorHandlers.Add(name, function);
				_errorsHandlersOrder.Add(name);
			}
			catch (ArgumentException)
			{
				throw new InvalidOperationException("Can only register a property once");
			}
		}

		/// <summary>
		/// Sets an error on the specified view model property.
		/// </summary>
		/// <typeparam name="T">The type of the property being represented as an expression.</typeparam>
		/// <param name="property">The property associated with the error handler expressed as a lambda expression.</param>
		/// <param name="error">The error condition or zero if the property is valid.</param>
		protected void SetError<T>(
		 Expression<Func<T>> property, string error)
		{
			SetError(ReflectionUtilities.GetPropertyName(property), error);
		}


		/// <summary>
		/// Evaluates a non-common error property.
		/// </summary>
		/// <typeparam name="T">The type of the property being represented as an expression.</typeparam>
		/// <param name="property">The property to evaluate being represented as a lambda expression.</param>
		/// <returns>An error if the property is invalid, otherwise null.</returns>
		public string EvaluateError<T>(
		 Expression<Func<T>> property)
		{
			var name = ReflectionUtilities.GetPropertyName(property);
			return EvaluateError(name);
		}

		/// <summary>
		///	<para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		///	<para>It is a temporary measure until the .Net framework has adequate support for lamdba expressions.
		///	See http://social.msdn.microsoft.com/Forums/en-us/csharplanguage/thread/477e121a-0e55-4c59-81d7-c772d9382758.</para>
		/// </summary>
		/// <typeparam name="TViewModel">
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		/// </typeparam>
		/// <typeparam name="TProperty">
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		/// </typeparam>
		/// <param name="property">
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		/// </param>
		/// <returns>
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		/// </returns>
		internal string EvaluateErrorInternal<TViewModel, TProperty>(
				Expression<Func<TViewModel, TProperty>> property)
		{
			var name = ReflectionUtilities.GetPropertyName(property);
			return EvaluateError(name);
		}

		/// <summary>
		/// Evaluates the common error property and any non-common errors.
		/// </summary>
		/// <typeparam name="T">The type of the property being represented as an expression.</typeparam>
		/// <param name="errors">The error collection to add errors that occur to.</param>
		/// <param name="property">The property to evaluate being represented as a lambda expression.</param>
		public void EvaluateError<T>(UIErrorCollection errors,

		 Expression<Func<T>> property)
		{
			if (errors == null)
			{
				throw new ArgumentNullException("errors");
			}

			// This also stores the result for the view, whether or not it ends up in errors.
			var error = EvaluateError(property);
			if (error != null)
			{
				errors.Add(error);
			}
		}

		/// <summary>
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		///	<para>It is a temporary measure until the .Net framework has adequate support for lamdba expressions.
		///	See http://social.msdn.microsoft.com/Forums/en-us/csharplanguage/thread/477e121a-0e55-4c59-81d7-c772d9382758.</para>
		/// </summary>
		/// <typeparam name="TViewModel"> <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para></typeparam>
		/// <typeparam name="TProperty"> <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para></typeparam>
		/// <param name="errors"> <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para></param>
		/// <param name="property"> <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para></param>
		internal void InternalEvaluateError<TViewModel, TProperty>(UIErrorCollection errors,
				Expression<Func<TViewModel, TProperty>> property)
		{
			if (errors == null)
			{
				throw new ArgumentNullException("errors");
			}

			var error = EvaluateErrorInternal(property);
			if (error != null)
			{
				errors.Add(error);
			}
		}

		/// <summary>
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		/// </summary>
		/// <param name="errors">
		/// <para>!!!!This is a private internal implementation. DO NOT USE!!!!</para>
		/// </param>
		public void EvaluateLocalErrors(UIErrorCollection errors)
		{
			if (_errorsHandlersOrder == null)
			{
				return;
			}

			// Every handler runs and stores its result even when errors is null. So this both
			// refreshes what the view shows and, optionally, collects the messages in registration
			// order.
			foreach (var propertyName in _errorsHandlersOrder)
			{
				var error = EvaluateError(propertyName);
				if (errors != null && error != null)
				{
					errors.Add(error);
				}
			}
		}

		#region IDataErrorInfo



		/// <summary>
		/// <para>Provides an error message indicating what is wrong with this object.</para>
		/// </summary>
		/// <value>
		/// <para>Always <see langword="null"/>.</para>
		/// </value>
		public string Error
		{
			get
			{
				// Always null; per-property errors are available only through the indexer.
				return null;
			}
		}

		/// <summary>
		/// <para>Returns error information about the specified property. </para>
		/// </summary>
		/// <exception cref="ArgumentNullException">
		///		<para><paramref name="columnName"/> is <see langword="null "/>.</para>
		/// </exception>
		public string this[string columnName]
		{
			get
			{
				// Before any error is stored, this returns null for every name, including null.
				// Once the dictionary exists, a null name throws from the lookup.
				if (_errors == null)
				{
					return null;
				}

				string error;
				_errors.TryGetValue(columnName, out error);
				return error;
			}
		}

		#endregion

		#region Dependent property linkage

		/// <summary>
		/// Registers a custom on property changed handler.  This allows for a derived
		/// class to register a handler that should be called when a base class property
		/// changes, should the derived class have a dependence upon the changed property.
		/// Both the property that is changing, and the dependent property must
		/// be a fully-qualified property name.  That is, use the C# syntax of Namespace.Type.Property.
		/// </summary>
		/// <remarks>
		/// <para>For example, suppose that there is IntegerVM class that has a 
		/// Value property.  And a StringVM
		/// class that has properties that are derived from the Value property.  The call
		///  to <c>RegisterOnPropertyChangedHandler(() =&gt; Value, HandleOnPropertyChanged)</c>
		/// can be used within the StringVM class to register for notifications within
		/// its HandleOnPropertyChanged callback when the Value property of IntegerVM has changed. 
		/// </para>
		/// </remarks>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected void RegisterOnPropertyChangedHandler<T>(
		 Expression<Func<T>> property, Action action)
		{
			if (property == null)
			{
				throw new ArgumentNullException("property");
			}

			EnsurePropertyChangedListener();
			var fqPropertyName = ReflectionUtilities.GetQualifiedPropertyName(property);
			_propertyChangedListener.RegisterOnPropertyChanged(fqPropertyName, action);
		}

		/// <summary>
		/// Provides a convenient way to have a PropertyChanged event for
		/// one of the target properties in response to a PropertyChanged event for
		/// the source property.
		/// </summary>
		/// <typeparam name="TSourceType">
		/// <para>The owner of the source property.</para>
		/// </typeparam>
		/// <typeparam name="TTargetType">
		/// <para>The owner of the target property(s).</para>
		/// </typeparam>
		/// <param name="sourceProperty">
		/// <para>The source property we should listen to PropertyChanged events.</para>
		/// <para>variable cannot be null.</para>
		/// </param>
		/// <param name="targetProperties">
		/// <para>The target property(s) we should fire PropertyChanged events.</para>
		/// <para>variable cannot be null.</para>
		/// </param>
		/// <exception cref="ArgumentNullException"><para><paramref name="sourceProperty"/>
		/// is <see langword="null".</para></exception>
		/// <exception cref="ArgumentNullException"><para><paramref name="targetProperties"/>
		/// is <see langword="null".</para></exception>
		protected void LinkDependentProperty<TSourceType, TTargetType>(
		 Expression<Func<TSourceType>> sourceProperty,
			params Expression<Func<TTargetType>>[] targetProperties)
		{
			if (sourceProperty == null)
			{
				throw new ArgumentNullException("sourceProperty");
			}
			if (targetProperties == null)
			{
				throw new ArgumentNullException("targetProperties");
			}

			string message;
			foreach (var targetPropertyExpression in targetProperties)
			{
				var targetPropertyName = ReflectionUtilities.GetQualifiedPropertyName(targetPropertyExpression);
				// Any target whose qualified name contains a dot is rejected. Targets earlier in
				// the array are already registered by the time a later one throws.
				if (targetPropertyName.Contains(".") == true)
				{
					message = string.Format(
						CultureInfo.CurrentCulture,
						"Attempt to link a dependent property with target property {0} in another class",
						targetPropertyName);
					throw new InvalidOperationException(message);
				}

				// One handler is registered on the source for each target, so a single source
				// change raises one notification per target.
				RegisterOnPropertyChangedHandler(sourceProperty,
					() =>
					{
						// Raised through OnPropertyChanged, so a linked change also resets any
						// stored error for the target.
						OnPropertyChanged(targetPropertyName);
					});
			}
		}

		/// <summary>
		/// Logs a notification for a call to <see cref="LinkDependentProperty"/>, so
		/// developers can track related property change notifications.
		/// </summary>
		/// <param name="sourceProperty">The source property that triggered the notification.</param>
		/// <param name="targetProperty">The target property that the notification was fired for.</param>
		[Conditional("DEBUG")]
		private void LogLinkDependentPropertyNotification<TSourceType>(
		 Expression<Func<TSourceType>> sourceProperty,
			string targetProperty)
		{
			if (_logLinkDependentPropertyNotifications)
			{
				Log.TraceMsg(
					"PropertyChanged: {0} => {1}",
					ReflectionUtilities.GetQualifiedPropertyName(sourceProperty),
					targetProperty);
			}
		}

		/// <summary>
		/// Enables logging of notifications for linked dependent properties.
		/// </summary>
		[Conditional("DEBUG")]
		protected void EnableLinkDependentPropertyLogging()
		{
			// Calls are removed from callers compiled without DEBUG, so in those builds this flag
			// stays false.
			_logLinkDependentPropertyNotifications = true;
		}

		#endregion

		#region Logging Support without filename/line number

		/// <summary>
		/// Logs a trace message to the logging framework.
		/// </summary>
		/// <param name="message">
		/// <para>A composite formatting message format string as defined for
		/// use by <see cref="String.Format(string,object[])"/></para>
		/// </param>
		/// <param name="args">
		/// <para>The argument values to be associated with the
		/// <paramref name="message"/>"/>'s embedded format items, if any.</para>
		/// </param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected void TraceMsg(
			[Localizable(false)]
			string message,
			[Localizable(false)] params object[] args)
		{
			// Placeholders in message must match args, or string.Format throws FormatException.
			// The result is then written by the single-argument overload without being formatted
			// again.
			TraceMsg(string.Format(
			 CultureInfo.CurrentCulture,
			 message,
			 args));
		}

		/// <summary>
		/// Logs a trace message to the logging framework.
		/// </summary>
		/// <param name="message">
		/// <para>A composite formatting message format string to be written
		/// to the log.</para>
		/// </param>
		protected void TraceMsg(
			[Localizable(false)]
			string message)
		{
			// The message is passed as a format argument, so braces in it are written as they
			// stand and need no escaping.
			Log.TraceMsg("{0}: {1}",
			GetType().Name,
			 message);
		}

		/// <summary>
		/// Logs an error message to the logging framework.
		/// </summary>
		/// <param name="message">
		/// <para>A composite formatting message format string as defined for
		/// use by <see cref="string.Format(string,object[])"/></para>
		/// </param>
		/// <param name="args">
		/// <para>The argument values to be associated with the
		/// <paramref name="message"/>"/>'s embedded format items, if any.</para>
		/// </param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected void TraceErr(
			[Localizable(false)]
			string message,
			[Localizable(false)] params object[] args)
		{
			TraceErr(string.Format(
			 CultureInfo.CurrentCulture,
			 message,
			 args));
		}

		/// <summary>
		/// Logs an error message to the logging framework.
		/// </summary>
		/// <param name="message">
		/// <para>A composite formatting message format string to be written
		/// to the log.</para>
		/// </param>
		protected void TraceErr(
			[Localizable(false)]
			string message)
		{
			// As with TraceMsg, the message goes in as a format argument, so braces in it are
			// written as they stand.
			Log.TraceErr("{0}: {1}",
			GetType().Name,
			 message);
		}

		#endregion

		#endregion

		/// <summary>
		/// Ensures the background operations collection is initialized for assignment.
		/// </summary>
		private void EnsureBackgroundOperations()
		{
			if (_backgroundOperations == null)
			{
				_backgroundOperations = new HashSet<ICancellable>();
			}
		}

		/// <summary>
		/// Ensures the web events collection is initialized for assignment.
		/// </summary>
		private void EnsureWeakEventHandlers()
		{
			if (_weakEventHandlers == null)
			{
				_weakEventHandlers = new Dictionary<Type, EventHandler>();
			}
		}

		/// <summary>
		/// Ensures the property changed listener is initialized.
		/// </summary>
		private void EnsurePropertyChangedListener()
		{
			if (_propertyChangedListener == null)
			{
				_propertyChangedListener = new PropertyChangedListener(this);
			}
		}

		/// <summary>
		/// Ensures the errors collection is initialized.
		/// </summary>
		private void EnsureErrors()
		{
			if (_errors == null)
			{
				_errors = new Dictionary<string, string>();
			}
		}

		/// <summary>
		/// Ensures the error handlers collection is initialized.
		/// </summary>
		private void EnsureErrorHandlers()
		{
			if (_errorHandlers == null)
			{
				_errorHandlers = new Dictionary<string, Func<string>>();
				// Both are created together, so the order list is non-null exactly when the
				// handler dictionary is. RegisterPropertyErrorHandler and EvaluateLocalErrors rely
				// on that.
				_errorsHandlersOrder = new List<string>();
			}
		}
	}
}
