/*
 * Performs one-time setup of the common controls library on a Unity container. After checking that
 * the Common library is ready, it loads this assembly's automatic data templates and registers
 * shared services and the dispatcher as instances. On machines without full hardware rendering, it
 * also lowers the default animation frame rate. The initialized state is a flag on the
 * CommonControlsInitialization instance held by the container, so Initialize must run before
 * anything calls VerifyInitialized, and a second call throws.
 */
using System;
using System.Reflection;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.MessageDialog;
using Obrotro.Console.CommonControls.Services;
using Microsoft.Practices.Unity;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Obrotro.Console.CommonControls
{
    public class CommonControlsInitialization
    {
        /// <summary>
        /// Default Timeline frame rate, in frames per second, applied when WPF reports a rendering
        /// tier below 2.
        /// </summary>
        const int SoftwareRenderingFramesPerSecond = 10;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="messageBoxTitle">The message box title.</param>
        /// <exception cref="System.InvalidOperationException">Thrown if this method has already been called</exception>
        public static void Initialize(IUnityContainer container, Dispatcher dispatcher, string messageBoxTitle)
        {
            CommonInitialization.VerifyInitialized(container);
            // Until the instance is registered at the end of Initialize, Unity builds a fresh one
            // here whose flag is false. After registration, each resolve returns that same
            // instance, which is what makes the repeat check work.
            CommonControlsInitialization description = container.Resolve<CommonControlsInitialization>();
            if (description.IsInitialized)
            {
                throw new InvalidOperationException("The Obrotro.Console.CommonControls library has already been initialized");
            }

            AutoDataTemplateResourceDictionary.LoadAutoDataTemplates(Assembly.GetExecutingAssembly());

            var dhs = new DialogHostStack();
            dhs.PushWindow(null);
            // One stack object is registered under both interfaces, so IDialogHost and
            // IDialogHostStack resolve to the same stack.
            container.RegisterInstance<IDialogHost>(dhs);
            container.RegisterInstance<IDialogHostStack>(dhs);

            var mss = new MessageDialogService(container);
            mss.DefaultDialogTitle = messageBoxTitle;
            container.RegisterInstance<IMessageDialog>(mss);

            container.RegisterInstance(dispatcher);

            container.RegisterInstance<ITextFileService>(new TextFileService(container));
            container.RegisterInstance<IActiveDirectoryUIService>(new ActiveDirectoryUIService());
            container.RegisterInstance<ICredentialsUIService>(new CredentialsUIService());
            container.RegisterInstance<IWebBrowserService>(new WebBrowserService());

            // RenderCapability.Tier keeps the tier in its high word, so shifting by 16 yields 0, 1
            // or 2; below 2 means rendering is not fully hardware accelerated.
            int tier = RenderCapability.Tier >> 16;
            if (tier < 2)
            {
                var dp = Timeline.DesiredFrameRateProperty;
                var md = dp.GetMetadata(typeof(Timeline));
                // The override is skipped when the default already equals 10, since WPF throws
                // when metadata for the same type is overridden twice.
                if (md == null || md.DefaultValue == null || ((int)md.DefaultValue) != SoftwareRenderingFramesPerSecond)
                {
                    Timeline.DesiredFrameRateProperty.OverrideMetadata(
                        typeof(Timeline),
                        new FrameworkPropertyMetadata
                        {
                            DefaultValue = SoftwareRenderingFramesPerSecond
                        });
                }
            }

            // Registering the instance and setting the flag come last, so if an earlier step
            // throws, the library still reports itself as not initialized.
            container.RegisterInstance(description);
            description.IsInitialized = true;
        }

        /// <summary>
        /// Verifies that the <see cref="CommonControlsInitialization"/> class has already been initialized.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <exception cref="System.InvalidOperationException">The Obrotro.Console.CommonControls library has not been initialized</exception>
        /// <remarks>
        /// You should call this method in any constructor of your classes that depend on  
        /// something in <see cref="CommonControlsInitialization"/> being initialized.
        /// </remarks>
        public static void VerifyInitialized(IUnityContainer container)
        {
            if (!container.Resolve<CommonControlsInitialization>().IsInitialized)
            {
                throw new InvalidOperationException("The Obrotro.Console.CommonControls library has not been initialized");
            }
        }

        private bool IsInitialized { get; set; }
    }
}
