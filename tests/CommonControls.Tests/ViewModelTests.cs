/*
 * Tests ViewModelBase and PageBaseViewModel. A wizard page reports a property error through its
 * registered handler, validates on a worker thread and refuses validation or a second handler on
 * its own thread. A tab model's linked property follows whichever child is set, a background
 * task's failure goes to its error handler, and UIErrorCollection flattens nested collections and
 * exceptions into messages.
 */
using System;
using System.Linq;
using System.Threading;
using Obrotro.Console.CommonControls.Wizard;
using Xunit;

namespace Obrotro.Console.CommonControls.Tests
{
    public class ViewModelTests
    {
        /// <summary>A wizard page that checks its name the way the Studio's summary pages do.</summary>
        private class NamePage : PageBaseViewModel
        {
            public NamePage(IUnityContainer container)
                : base(container)
            {
                // Run once before the handler is registered so an empty name starts with Next
                // disabled.
                UpdateNextEnabled();
                // Re-evaluates Next after each change of PolicyName.
                RegisterOnPropertyChangedHandler(() => PolicyName, UpdateNextEnabled);
                // The message returned here is what validation and the page indexer report while
                // the name is empty.
                RegisterPropertyErrorHandler(() => PolicyName, () => string.IsNullOrEmpty(PolicyName) ? "A name is required" : null);
            }

            public override string DisplayName
            {
                get { return "Summary"; }
            }

            public string PolicyName
            {
                get { return PropertyBag.Get(() => PolicyName); }
                set { PropertyBag.Set(() => PolicyName, value); }
            }

            public void RegisterNameCheckAgain()
            {
                // A second handler for the same property; the test expects
                // InvalidOperationException.
                RegisterPropertyErrorHandler(() => PolicyName, () => null);
            }

            protected override UIErrorCollection ValidatePage()
            {
                var errors = new UIErrorCollection();
                // Collects the messages of the registered property error handlers.
                EvaluateLocalErrors(errors);
                return errors;
            }

            private void UpdateNextEnabled()
            {
                IsNextEnabled = !string.IsNullOrEmpty(PolicyName);
            }
        }

        /// <summary>
        /// Starts a thread, waits for it, then reads the result it wrote, so the read comes after
        /// the write.
        /// </summary>
        private static T OnWorkerThread<T>(Func<T> work)
        {
            T result = default(T);
            var worker = new Thread(() => result = work());
            worker.Start();
            worker.Join();
            return result;
        }

        [Fact]
        public void PageValidation_ReportsThePropertyErrorUntilTheValueChanges()
        {
            var page = new NamePage(TestContainer.Create());
            string changed = null;
            page.PropertyChanged += (s, e) => changed = e.PropertyName;

            // Validation runs on a worker thread, as behind the wizard's progress window.
            var errors = OnWorkerThread(page.PerformValidation);

            Assert.Equal(new[] { "A name is required" }, errors.ToArray());
            // The indexer gives the property's current error message.
            Assert.Equal("A name is required", page["PolicyName"]);
            Assert.False(page.IsNextEnabled);

            page.PolicyName = "Branch offices";

            // Setting a name clears the error and enables Next.
            Assert.Null(page["PolicyName"]);
            Assert.True(page.IsNextEnabled);
            Assert.Equal(0, OnWorkerThread(page.PerformValidation).Count);
            // On the thread whose dispatcher the container holds, PerformValidation throws.
            Assert.Throws<InvalidOperationException>(() => page.PerformValidation());
            Assert.Throws<InvalidOperationException>(() => page.RegisterNameCheckAgain());
        }

        /// <summary>A tab pane whose busy state follows its child model, as the Studio's main pane does.</summary>
        private class TabsViewModel : ViewModelBase
        {
            public TabsViewModel(IUnityContainer container)
                : base(container)
            {
                // Links the child's IsRefreshing to IsTabRefreshing, following whichever child
                // Policies holds at the time.
                LinkDependentProperty(() => Policies.IsRefreshing, () => IsTabRefreshing);
            }

            public ChildViewModel Policies
            {
                get { return PropertyBag.Get(() => Policies); }
                set { PropertyBag.Set(() => Policies, value); }
            }

            public bool IsTabRefreshing
            {
                get { return Policies != null && Policies.IsRefreshing; }
            }

            public void LinkToAnotherClass()
            {
                // Links in the other direction, from this model to the child; the test expects
                // InvalidOperationException.
                LinkDependentProperty(() => IsTabRefreshing, () => Policies.IsRefreshing);
            }
        }

        private class ChildViewModel : ViewModelBase
        {
            public ChildViewModel(IUnityContainer container)
                : base(container)
            {
            }

            public bool IsRefreshing
            {
                get { return PropertyBag.Get(() => IsRefreshing); }
                set { PropertyBag.Set(() => IsRefreshing, value); }
            }
        }

        [Fact]
        public void LinkedProperty_FollowsTheChildThatIsCurrentlySet()
        {
            var container = TestContainer.Create();
            var tabs = new TabsViewModel(container);
            var first = new ChildViewModel(container);
            var second = new ChildViewModel(container);
            int notifications = 0;
            tabs.PropertyChanged += (s, e) => notifications += e.PropertyName == "IsTabRefreshing" ? 1 : 0;

            tabs.Policies = first;
            first.IsRefreshing = true;
            tabs.Policies = second;
            first.IsRefreshing = false;
            second.IsRefreshing = true;

            // Four: setting first, first turning true, setting second, second turning true; first
            // turning false after the swap is not reported.
            Assert.Equal(4, notifications);
            Assert.True(tabs.IsTabRefreshing);
            Assert.Throws<InvalidOperationException>(() => tabs.LinkToAnotherClass());
        }

        private class LoadingViewModel : ViewModelBase
        {
            public LoadingViewModel(IUnityContainer container)
                : base(container)
            {
            }

            public void Load(Action background, Action foreground, Action<Exception> error, Action always)
            {
                // Arguments go in order: background work, foreground follow-up, error handler, and
                // the step that runs in every case.
                RunBackgroundTask(background, foreground, error, always);
            }
        }

        [Fact]
        public void BackgroundTask_HandsItsFailureToTheErrorHandlerAndSkipsTheForegroundTask()
        {
            var model = new LoadingViewModel(TestContainer.Create());
            var failure = new InvalidOperationException("offline");
            Exception handled = null;
            bool foregroundRan = false;
            var done = new ManualResetEventSlim();

            // The background throws, so the error handler gets that exception, the foreground step
            // is skipped and the last step signals done.
            model.Load(() => { throw failure; }, () => foregroundRan = true, ex => handled = ex, done.Set);

            // The task ends on another thread, so the wait has a timeout.
            Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            Assert.Same(failure, handled);
            Assert.False(foregroundRan);
        }

        [Fact]
        public void ErrorCollection_ReadsExceptionsAsTheirMessages()
        {
            var single = new UIErrorCollection(new InvalidOperationException("The server is offline"));
            var mixed = new UIErrorCollection();
            mixed.Add("Enter a name");
            // Adding a collection adds its messages, so mixed no longer counts as a single
            // exception.
            mixed.Add(single);

            Assert.True(single.ErrorIsException);
            Assert.False(mixed.ErrorIsException);
            Assert.Null(mixed.ErrorException);
            // The exception is read as its Message, after the string added first.
            Assert.Equal(new[] { "Enter a name", "The server is offline" }, mixed.ToArray());
        }
    }
}
