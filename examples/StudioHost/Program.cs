/*
 * Runs the Studio UI inside a plain WPF window. Main builds a context dictionary of named
 * callbacks, flags and proxy tables. It passes that dictionary, along with an empty parameters
 * dictionary, to StudioEntrance.CreateDesktopStudioView. It then reads ResourceDictionary back
 * from the context and OnRefresh, View and OnShown from parameters to lay out the window. The two
 * policy streams are captured variables shared by the refresh and save callbacks, so RefreshPolicy
 * must run before PolicySaveAction. A stack of windows decides which window owns each dialog and
 * picker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;

namespace StudioHost
{
    /// <summary>
    /// Does the host's part for the Studio UI: the machine and user policy files given on the
    /// command line are the policy streams, saves write them back, and the pane's commands are
    /// shown on a toolbar above it.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WPF windows need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                MessageBox.Show("StudioHost <machine policy file> <user policy file>");
                return;
            }

            // The paths are resolved once, so later saves go to the same files even if the working
            // directory changes.
            var machineFile = Path.GetFullPath(args[0]);
            var userFile = Path.GetFullPath(args[1]);
            // These stay null until the first RefreshPolicy call. Each refresh then replaces them
            // with fresh copies, and a save writes the streams from the latest refresh.
            MemoryStream machinePolicy = null;
            MemoryStream userPolicy = null;

            var application = new Application();
            var window = new Window { Title = "Studio host", Width = 1100, Height = 750 };
            var commandBar = new ToolBar();
            // This starts empty, so the first UpdateSelection with any commands fills the toolbar.
            var shownCommands = new object[0];
            // Dialogs are owned by the topmost window the studio pushed.
            var owners = new Stack<Window>();
            // The main window stays at the bottom of the stack. PushWindow and PopDialog bring the
            // studio's own windows on and off above it.
            owners.Push(window);
            var directory = new LocalActiveDirectoryService();

            var studioContext = new Dictionary<string, object>
            {
                { "RefreshPolicy", new Func<IDictionary<string, object>>(() => new Dictionary<string, object>
                    {
                        { "MachinePolicy", machinePolicy = Read(machineFile) },
                        { "AccountPolicy", userPolicy = Read(userFile) }
                    }) },
                { "PolicySaveAction", new Action(() =>
                    {
                        // ToArray writes the whole content of the stream whatever its Position, so
                        // the studio's read or write position does not cut the file short.
                        File.WriteAllBytes(machineFile, machinePolicy.ToArray());
                        File.WriteAllBytes(userFile, userPolicy.ToArray());
                    }) },
                { "UseXmlDocument", true },
                { "HasPolicyWritePrivilege", true },
                { "HasDesktopGroupReadPrivilege", true },
                { "ControllerAddress", string.Empty },
                { "UpdateSelection", new Func<IDictionary<string, object>, string, string, bool>((commands, title, subtitle) =>
                    {
                        // A null or empty title puts back the default window title.
                        window.Title = string.IsNullOrEmpty(title) ? "Studio host" : title;
                        // Both keys are optional and are read in this order. Each value is a
                        // sequence of dictionaries, each with Command and Text entries.
                        var offered = new[] { "CommonCommands", "SelectCommands" }
                            .Where(commands.ContainsKey)
                            .SelectMany(key => (IEnumerable<IDictionary<string, object>>)commands[key])
                            .ToList();
                        // The same commands again (a selection refresh) leave the toolbar as it is.
                        if (!offered.Select(c => c["Command"]).SequenceEqual(shownCommands))
                        {
                            // Commands are compared by object only. A new Text with the same
                            // Command objects therefore leaves the old button captions in place.
                            shownCommands = offered.Select(c => c["Command"]).ToArray();
                            commandBar.Items.Clear();
                            offered.ForEach(c => commandBar.Items.Add(new Button { Content = c["Text"], Command = (ICommand)c["Command"] }));
                        }

                        // The host accepts every selection.
                        return true;
                    }) },
                { "DialogProxies", new Dictionary<string, object>
                    {
                        { "ShowWindow", new Func<Window, bool>(dialog => { dialog.Owner = owners.Peek(); return dialog.ShowDialog() == true; }) },
                        { "ShowForm", new Func<System.Windows.Forms.Form, bool>(form => form.ShowDialog() == System.Windows.Forms.DialogResult.OK) },
                        { "ShowDialog", new Func<System.Windows.Forms.CommonDialog, bool>(dialog => dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) },
                        { "ShowComponent", new Func<Func<IntPtr, bool>, bool>(component => component(new WindowInteropHelper(owners.Peek()).Handle)) },
                        { "PushWindow", new Action<Window>(owners.Push) },
                        { "PopDialog", new Action(() => owners.Pop()) }
                    } },
                { "ActiveDirectoryProxies", new Dictionary<string, object>
                    {
                        { "ShowUserPicker", new Func<bool, IEnumerable<KeyValuePair<string, string>>>(multiple =>
                            directory.ShowUserPicker(owners.Peek(), multiple).Select(u => new KeyValuePair<string, string>(u.Name, u.DisplayName))) },
                        { "LookupAccountName", new Func<string, string>(directory.LookupAccountName) },
                        { "LookupAccountSid", new Func<string, string>(directory.LookupAccountSid) },
                        { "ShowOUPicker", new Func<string>(() => directory.ShowOUPicker(owners.Peek())) },
                        { "LookupOrgUnit", new Func<string, IEnumerable<string>>(directory.LookupOrgUnit) }
                    } }
            };

            var parameters = new Dictionary<string, object>();
            // The call fills parameters, and it must also add ResourceDictionary to the context,
            // because both are indexed directly below and a missing key would throw.
            new StudioEntrance().CreateDesktopStudioView(studioContext, parameters);

            // Merging the studio's resources into the window lets the view find its styles and
            // templates.
            window.Resources.MergedDictionaries.Add((ResourceDictionary)studioContext["ResourceDictionary"]);
            var refresh = new Button { Content = "Refresh", Command = (ICommand)parameters["OnRefresh"] };
            var bars = new DockPanel();
            DockPanel.SetDock(refresh, Dock.Left);
            bars.Children.Add(refresh);
            // In a DockPanel the last child fills what is left, so the toolbar takes the rest of
            // the row after the Refresh button.
            bars.Children.Add(commandBar);
            var layout = new DockPanel();
            DockPanel.SetDock(bars, Dock.Top);
            layout.Children.Add(bars);
            // Added last, the view fills the window below the button row.
            layout.Children.Add((UIElement)parameters["View"]);
            window.Content = layout;
            // OnShown runs once the window's content has first been rendered, not at construction.
            window.ContentRendered += (s, e) => ((Action)parameters["OnShown"])();

            // Run blocks until the window closes, and the captured streams and callbacks live as
            // long as it does.
            application.Run(window);
        }

        /// <summary>
        /// A fresh, growable copy of the file; a missing file gives an empty policy.
        /// </summary>
        private static MemoryStream Read(string file)
        {
            // The default constructor gives an expandable stream. A MemoryStream built on the byte
            // array would be fixed in size and could not take a longer policy.
            var stream = new MemoryStream();
            if (File.Exists(file))
            {
                var bytes = File.ReadAllBytes(file);
                stream.Write(bytes, 0, bytes.Length);
                // Rewinding lets readers start at the first byte. A missing file gives an empty
                // stream that is already at 0.
                stream.Position = 0;
            }

            return stream;
        }
    }
}
