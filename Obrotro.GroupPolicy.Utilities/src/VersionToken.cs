using System.Collections.Specialized;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// The product versions, scopes and setting groups something applies to, as read from an "sv"
    /// string by <see cref="VersionTokenDecoder.CreateFromString"/>. The default value names
    /// nothing and so matches nothing.
    /// </summary>
    public struct VersionToken
    {
        /// <summary>One bit per known product version, in decoder order.</summary>
        internal int _versions;

        /// <summary>One bit per scope (XD, AD, ConfigSlot), as VersionTokenScope masks them.</summary>
        internal BitVector32 _scopeStorage;

        /// <summary>One bit per setting group; "*" sets them all.</summary>
        internal int _groups;

        public void EnableAll()
        {
            _versions = VersionTokenDecoder.AllVersions;
            _scopeStorage = new BitVector32(VersionTokenDecoder.AllScopes);
            _groups = VersionTokenDecoder.AllGroups;
        }

        /// <summary>
        /// What something holding both supports: the versions, scopes and groups of both, except that
        /// a side naming no scope (or no group) applies to all, and so the union names none.
        /// </summary>
        public VersionToken Union(VersionToken other)
        {
            var union = new VersionToken { _versions = _versions | other._versions };
            if (_scopeStorage.Data != 0 && other._scopeStorage.Data != 0)
                union._scopeStorage = new BitVector32(_scopeStorage.Data | other._scopeStorage.Data);
            if (_groups != 0 && other._groups != 0)
                union._groups = _groups | other._groups;
            return union;
        }

        /// <summary>
        /// This token is what is shown or selected, <paramref name="supported"/> what an item
        /// supports: they must share a version, a scope if the item names scopes, and a group if
        /// the item names groups.
        /// </summary>
        public bool Match(VersionToken supported)
        {
            if ((_versions & supported._versions) == 0)
                return false;

            if (supported._scopeStorage.Data != 0 && (_scopeStorage.Data & supported._scopeStorage.Data) == 0)
                return false;

            return supported._groups == 0 || (_groups & supported._groups) != 0;
        }

        /// <summary>
        /// This token is what a setting supports, <paramref name="selector"/> what a writer works
        /// for: the setting must cover every version and group the selector names, and every
        /// scope when the setting names scopes. A selector of all groups ("G=*") names no
        /// restriction on groups.
        /// </summary>
        public bool CanWrite(VersionToken selector)
        {
            if ((selector._versions & ~_versions) != 0)
                return false;

            if (_scopeStorage.Data != 0 && (selector._scopeStorage.Data & ~_scopeStorage.Data) != 0)
                return false;

            return selector._groups == VersionTokenDecoder.AllGroups || (selector._groups & ~_groups) == 0;
        }
    }
}
