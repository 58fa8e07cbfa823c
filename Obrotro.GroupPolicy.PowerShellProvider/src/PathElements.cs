/*
 * Maps the User and Computer policy phases to the path segment names used in provider paths and
 * back again. The static constructor fills the forward map, derives the reverse map from it, and
 * then publishes both read-only.
 */
using System;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    internal static class PathElements
    {
        public const string User = "User";
        /// <summary>
        /// Phase.Computer is written in paths as "Computer", the value held by this constant.
        /// </summary>
        public const string Server = "Computer";
        public const string Filters = "Filters";
        public const string Settings = "Settings";

        /// <summary>
        /// Holds entries for only the User and Computer phases.
        /// </summary>
        public static readonly IDictionary<GroupPolicy.Utilities.Phase, string> PhaseToElement;
        public static readonly IDictionary<string, GroupPolicy.Utilities.Phase> ElementToPhase;

        static PathElements()
        {
            var phaseToElement = new Dictionary<GroupPolicy.Utilities.Phase, string>();
            // Reverse lookups ignore case, so "user" and "USER" both map to the User phase.
            var elementToPhase = new Dictionary<string, GroupPolicy.Utilities.Phase>(StringComparer.CurrentCultureIgnoreCase);
            phaseToElement[GroupPolicy.Utilities.Phase.User] = User;
            phaseToElement[GroupPolicy.Utilities.Phase.Computer] = Server;

            // The reverse map is derived from the forward map, so both stay in step. Two names
            // that differ only in case would collapse into one key.
            foreach (var pair in phaseToElement)
            {
                elementToPhase[pair.Value] = pair.Key;
            }

            // Both maps are exposed read-only so callers cannot change the path element names.
            PhaseToElement = new GroupPolicy.Utilities.ReadOnlyDictionary<GroupPolicy.Utilities.Phase, string>(phaseToElement);
            ElementToPhase = new GroupPolicy.Utilities.ReadOnlyDictionary<string, GroupPolicy.Utilities.Phase>(elementToPhase);
        }
    }
}
