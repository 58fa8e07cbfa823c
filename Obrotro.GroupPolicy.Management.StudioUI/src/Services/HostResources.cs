using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Management.StudioUI.Services
{
    /// <summary>
    /// Holds the studio context the host handed in, with the resource and command dictionaries
    /// the pane added to it.
    /// </summary>
    public class HostResources
    {
        public HostResources(IDictionary<string, object> studioContext)
        {
            Context = studioContext;
        }

        public IDictionary<string, object> Context { get; private set; }
    }
}
