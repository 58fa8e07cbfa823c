/*
 * Tests CommandProxy, which pairs an ICommand with a CommandNames value and hands the host a
 * dictionary of name, display text, command object and image id. It also checks that CommandNames
 * and ImageIds line up by number, since an image id is found by casting a command's value.
 */
using System;
using System.Windows.Input;
using Obrotro.GroupPolicy.Management.StudioUI.Commands;
using Obrotro.GroupPolicy.Management.StudioUI.Images;
using Xunit;

namespace Obrotro.GroupPolicy.Management.StudioUI.Tests
{
    public class CommandProxyTests
    {
        /// <summary>
        /// A do-nothing command; only its identity is checked, at the Assert.Same line.
        /// </summary>
        private sealed class NoCommand : ICommand
        {
            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) { return true; }

            public void Execute(object parameter) { }
        }

        [Fact]
        public void TheHostGetsTheCommandWithItsTextAndImage()
        {
            var command = new NoCommand();

            var offered = new CommandProxy(command, CommandNames.PoliciesCreatePolicy).ToDictionary();

            Assert.Equal("PoliciesCreatePolicy", offered["Name"]);
            Assert.Equal("Policies create policy", offered["Text"]);
            Assert.Same(command, offered["Command"]);
            Assert.Equal(ImageIds.PoliciesCreatePolicyIcon, offered["ImageId"]);
        }

        [Fact]
        public void EveryCommandHasTheImageOfTheSameName()
        {
            // The two enums are matched by number, so they must list the commands in one order.
            foreach (CommandNames name in Enum.GetValues(typeof(CommandNames)))
            {
                // ViewVerbNoun is the one value exempt from the check; every other value's number
                // must land on its image.
                if (name == CommandNames.ViewVerbNoun)
                {
                    continue;
                }

                // StartsWith is used because an image's name adds a suffix, as in
                // PoliciesCreatePolicyIcon.
                Assert.StartsWith(name.ToString(), ((ImageIds)(int)name).ToString());
            }
        }
    }
}
