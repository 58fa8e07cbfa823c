// Stands in for the Windows object-picker library (Obrotro.Win32.ObjectPicker): the Active Directory
// user/group picker and the single-container browser, both native Windows dialogs. Only the members the
// project calls. Without the native dialogs there is nothing to pick from, so ShowDialog always reports that
// the user closed the dialog without a choice and leaves the selection as it was.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Obrotro.Win32.ObjectPicker
{
    /// <summary>
    /// Where a picker starts looking for identities.
    /// </summary>
    public class DsScope
    {
        public DsScope(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// A picked user or group.
    /// </summary>
    public class DsIdentity
    {
        public DsIdentity(string name, string sid)
        {
            Name = name;
            Sid = sid;
        }

        /// <summary>The account name, DOMAIN\name.</summary>
        public string Name { get; private set; }

        public string Sid { get; private set; }
    }

    /// <summary>
    /// Picks users and groups from the directory.
    /// </summary>
    public class DsIdentityPicker
    {
        private readonly List<DsIdentity> _identities = new List<DsIdentity>();

        public DsIdentityPicker()
        {
            JoinedDomainScope = new DsScope(Environment.UserDomainName);
            StartingScope = JoinedDomainScope;
        }

        public bool MultiSelect { get; set; }

        /// <summary>The domain this computer is joined to.</summary>
        public DsScope JoinedDomainScope { get; private set; }

        public DsScope StartingScope { get; set; }

        /// <summary>The identities picked the last time the dialog was accepted.</summary>
        public ReadOnlyCollection<DsIdentity> Identities
        {
            get { return _identities.AsReadOnly(); }
        }

        public bool ShowDialog(Window owner)
        {
            return false;
        }

        public bool ShowDialog(IntPtr ownerHandle)
        {
            return false;
        }
    }

    /// <summary>
    /// Browses the directory below RootPath for one container.
    /// </summary>
    public class DsSingleContainerBrowser : IDisposable
    {
        /// <summary>Whether OK is enabled for an ADs path.</summary>
        public Func<string, bool> EnableOkFunc { get; set; }

        /// <summary>Whether an entry (ADs path, display name, object class) is listed.</summary>
        public Func<string, string, string, bool> FilterFunc { get; set; }

        public string RootPath { get; set; }

        /// <summary>The selected container: the start of browsing, and the choice once accepted.</summary>
        public string Path { get; set; }

        public bool ShowDialog(Window owner)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
