/*
 * Models one selectable scope whose selected state is a single bit in storage shared through its
 * decoder, so scopes made from the same decoder share that state.
 */
using System.Collections.Specialized;

namespace Obrotro.GroupPolicy.Utilities
{
    public class VersionTokenScope
    {
        private readonly VersionTokenDecoder _decoder;
        internal readonly int _mask;

        internal VersionTokenScope(VersionTokenDecoder decoder, string shortName)
        {
            _decoder = decoder;
            ShortName = shortName;
            // CreateMask gives the bit after the previous mask, or the first bit when passed 0.
            // Storing it back gives each later scope on this decoder the next bit; it throws once
            // all 32 bits are used.
            _decoder._nextScopeMask = _mask = BitVector32.CreateMask(_decoder._nextScopeMask);
        }

        public bool IsSelected
        {
            get { return _decoder._supportedVersions._scopeStorage[_mask]; }

            set
            {
                if (_decoder._supportedVersions._scopeStorage[_mask] == value)
                    return;

                _decoder._supportedVersions._scopeStorage[_mask] = value;
            }
        }

        public string DisplayName
        {
            get 
            {
                return ShortName;
            }
        }

        public string ShortName
        {
            get;

            private set;
        }
    }
}
