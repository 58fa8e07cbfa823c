/*
 * Shows the directory user picker as a dialog parented through the dialog host and turns the
 * chosen identities into account models. ShowUserPicker builds the picker, wraps it in a host
 * component whose Show gets the parent window handle, and reads Identities only after the host
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Win32.ObjectPicker;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Shows the Windows object picker through the dialog host, so it is owned by the current
    /// window.
    /// </summary>
    internal class ActiveDirectoryUIService : IActiveDirectoryUIService
    {
        public IList<ADAccountModel> ShowUserPicker(IDialogHost dialogHost, bool multiSelect)
        {
            if (dialogHost == null)
            {
                throw new ArgumentNullException("dialogHost");
            }

            var picker = new DsIdentityPicker { MultiSelect = multiSelect };
            // The search starts in the domain the computer is joined to.
            picker.StartingScope = picker.JoinedDomainScope;

            if (!dialogHost.ShowDialog(new UserPickerComponent(picker)))
            {
                return null;
            }

            // Each identity's name fills both the display name and the SAM name of its model.
            return picker.Identities.Select(identity => new ADAccountModel(identity.Sid, identity.Name, identity.Name)).ToList();
        }

        private class UserPickerComponent : IDialogHostComponent
        {
            private readonly DsIdentityPicker _picker;

            public UserPickerComponent(DsIdentityPicker picker)
            {
                _picker = picker;
            }

            /// <summary>
            /// The handle the host passes in becomes the picker's parent window.
            /// </summary>
            public bool Show(IntPtr parent)
            {
                return _picker.ShowDialog(parent);
            }
        }
    }
}
