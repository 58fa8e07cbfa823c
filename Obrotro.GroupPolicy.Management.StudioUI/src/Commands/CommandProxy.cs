using System.Collections.Generic;
using System.Windows.Input;
using Obrotro.GroupPolicy.Management.StudioUI.Images;

namespace Obrotro.GroupPolicy.Management.StudioUI.Commands
{
    /// <summary>
    /// Pairs a command with its name, so the host's action pane can show it: the dictionary holds
    /// the name, its display text, the command and the image of the same number.
    /// </summary>
    public class CommandProxy
    {
        private readonly ICommand _command;
        private readonly CommandNames _name;

        public CommandProxy(ICommand command, CommandNames name)
        {
            _command = command;
            _name = name;
        }

        public IDictionary<string, object> ToDictionary()
        {
            return new Dictionary<string, object>
                       {
                           { "Name", _name.ToString() },
                           { "Text", Properties.CommandNames.ResourceManager.GetString(_name.ToString(), Properties.CommandNames.Culture) },
                           { "Command", _command },
                           { "ImageId", (ImageIds)(int)_name }
                       };
        }
    }
}
