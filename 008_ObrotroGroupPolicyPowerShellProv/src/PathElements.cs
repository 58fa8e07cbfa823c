using System;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    internal static class PathElements
    {
        public const string User = "User";
        public const string Server = "Computer";
        public const string Filters = "Filters";
        public const string Settings = "Settings";

        public static readonly IDictionary<Utilities.Phase, string> PhaseToElement;
        public static readonly IDictionary<string, Utilities.Phase> ElementToPhase;

        static PathElements()
        {
            var phaseToElement = new Dictionary<Utilities.Phase, string>();
            // Reverse lookups ignore case, so "user" and "USER" both map to the User phase.
            var elementToPhase = new Dictionary<string, Utilities.Phase>(StringComparer.CurrentCultureIgnoreCase);
            phaseToElement[Utilities.Phase.User] = User;
            phaseToElement[Utilities.Phase.Server] = Server;

            foreach (var pair in phaseToElement)
            {
                elementToPhase[pair.Value] = pair.Key;
            }

            // Both maps are exposed read-only so callers cannot change the path element names.
            PhaseToElement = new Utilities.ReadOnlyDictionary<Utilities.Phase, string>(phaseToElement);
            ElementToPhase = new Utilities.ReadOnlyDictionary<string, Utilities.Phase>(elementToPhase);
        }
    }
}
