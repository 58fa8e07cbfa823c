using System;
using System.Diagnostics;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Represents a user or group stored in Active Directory.
    /// Note that a match can be made on:
    ///   (users and groups) and (SAM name or SID) and (domain)
    /// </summary>
    [Serializable]
    public class ADAccountModel : ICloneable
    {
        /// <summary>
        /// Cleared whenever Sid is set.
        /// </summary>
        private int? _cachedHashCode;
        private string _sid;
        private string _displayName;
        private string _samName;

        public ADAccountModel()
        {
        }

        public ADAccountModel(string sid, string displayName, string samName, string domain)
        {
            if (sid == null)
            {
                throw new ArgumentNullException("sid");
            }

            Sid = sid;
            DisplayName = displayName;
            SamName = samName;
            Domain = domain;
        }

        public ADAccountModel(string sid, string displayName, string samName)
        {
            if (sid == null)
            {
                throw new ArgumentNullException("sid");
            }

            Sid = sid;
            DisplayName = displayName;
            SamName = samName;
            Domain = null;
        }

        public ADAccountModel(string displayName, string samName)
        {
            if (samName == null)
            {
                throw new ArgumentNullException("samName");
            }

            Sid = null;
            DisplayName = displayName;
            SamName = samName;
            Domain = null;
        }

        public string Sid
        {
            get { return _sid; }

            set
            {
                _sid = value;
                _cachedHashCode = null;
            }
        }

        public string DisplayName
        {
            // Falls back to DnsName when no display name was set; use DisplayName_NoFallback to
            // tell an unset name apart.
            get { return _displayName ?? DnsName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Returns DisplayName if set, else null.
        /// </summary>
        public string DisplayName_NoFallback
        {
            get { return _displayName; }
        }

        /// <summary>
        /// SamName might be null when search for CMD computer sid (domain is not set on
        /// computers by XD5 UI.
        /// Guranteed to return non null value.
        /// </summary>
        public string SamName
        {
            // Falls back to Sid, so this is null only when neither SamName nor Sid is set. Equals
            // relies on this fallback.
            get { return _samName ?? Sid; }
            set { _samName = value; }
        }

        /// <summary>
        /// Returns SamName if set, else null.
        /// </summary>
        public string SamName_NoFallback
        {
            get { return _samName; }
        }

        public string DnsName { get; set; }

        public string Domain { get; set; }

        [DebuggerStepThrough]
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(obj, null))
            {
                return false;
            }

            if (ReferenceEquals(obj, this))
            {
                return true;
            }

            var other = obj as ADAccountModel;
            if (other == null)
            {
                return false;
            }

            // Accounts match on Sid, ignoring case, when both have one. If either lacks a Sid,
            // they match on SamName instead, which itself falls back to Sid.
            if (other.Sid == null || Sid == null)
            {
                return StringComparer.OrdinalIgnoreCase.Equals(other.SamName, SamName);
            }
            else
            {
                return StringComparer.OrdinalIgnoreCase.Equals(other.Sid, Sid);
            }
        }

        [DebuggerStepThrough]
        public override int GetHashCode()
        {
            if(_cachedHashCode == null)
            {
                // Equals matches on Sid, or on SamName when either lacks a Sid, so two equal
                // accounts may share neither value; only a constant hash holds for every equal pair.
                _cachedHashCode = 0;
            }

            return _cachedHashCode.Value;
        }

        public object Clone()
        {
            // This is a shallow copy and also copies the cached hash. All fields are immutable
            // strings or a nullable int, so the copy shares no mutable state.
            return MemberwiseClone();
        }
    }
}
