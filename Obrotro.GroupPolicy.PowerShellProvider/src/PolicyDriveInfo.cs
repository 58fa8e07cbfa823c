/*
 * Holds the state of one provider drive. The template constructor keeps the template store and
 * leaves Scopes empty. The descriptor constructor calls optional descriptor methods by name
 * through InvokeOptional. From them it builds a version token, a save callback, and one Scope for
 * each side that returns a policy. Refresh lets the descriptor reload its store first and then
 * refreshes every scope, passing along whether a reload happened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.DataModel.Templates;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    /// <summary>
    /// A drive of the provider: either the template store, or the computer and/or user scope of
    /// the policy a drive descriptor names. Descriptor members are optional and found by name.
    /// </summary>
    internal sealed class PolicyDriveInfo : PSDriveInfo
    {
        public PolicyDriveInfo(PSDriveInfo drive, TemplateScope templates)
            : base(drive)
        {
            Templates = templates;
            // An empty map, so Refresh touches no scope on the template drive.
            Scopes = new Dictionary<Phase, Scope>();
            SupportedVersions = templates.SupportedVersions;
        }

        public PolicyDriveInfo(PSDriveInfo drive, object descriptor)
            : base(drive)
        {
            Descriptor = descriptor;

            // A SupportedVersions result that is not a string throws InvalidCastException.
            var versions = (string)PowerShellProvider.Provider.InvokeOptional(descriptor, "SupportedVersions");
            var token = new VersionToken();
            if (versions != null)
            {
                token = VersionTokenDecoder.CreateFromString(versions);
            }
            else
            {
                // Without a SupportedVersions value, all versions are enabled.
                token.EnableAll();
            }
            SupportedVersions = token;

            // A descriptor without UseXml, or one returning null, gives false.
            var useXml = (bool)(PowerShellProvider.Provider.InvokeOptional(descriptor, "UseXml") ?? false);
            Action save = null;
            // The callback exists only when the descriptor has a public parameterless Save. Only
            // stream scopes receive it.
            if (descriptor.GetType().GetMethod("Save", Type.EmptyTypes) != null)
            {
                save = () => PowerShellProvider.Provider.InvokeOptional(descriptor, "Save");
            }

            var scopes = new Dictionary<Phase, Scope>();
            foreach (var side in new[] { new { Phase = Phase.Computer, Gpo = "GetMachineGpo", Type = "GetMachineType" },
                                         new { Phase = Phase.User, Gpo = "GetUserGpo", Type = "GetUserType" } })
            {
                // A side is skipped when its method is missing or returns null, so a drive may
                // have only a Computer or only a User scope.
                var gpo = PowerShellProvider.Provider.InvokeOptional(descriptor, side.Gpo);
                if (gpo == null)
                    continue;

                // The descriptors' own GpoType has the data model's numbers; without one the
                // policy comes as a stream.
                var typeValue = PowerShellProvider.Provider.InvokeOptional(descriptor, side.Type);
                // Convert.ToInt32 accepts any numeric or enum value, so a descriptor enum numbered
                // like GpoType maps member for member.
                var type = typeValue == null ? GpoType.Stream : (GpoType)Convert.ToInt32(typeValue);

                // A stream scope needs the result cast to Stream; any other type needs it to be a
                // string.
                var scope = type == GpoType.Stream
                                ? new Scope((Stream)gpo, side.Phase, useXml, save)
                                : new Scope(type, (string)gpo, side.Phase, useXml);
                // Every scope shares the drive's token.
                scope.SupportedVersions = token;
                scopes[side.Phase] = scope;
            }
            Scopes = scopes;
        }

        public object Descriptor { get; private set; }

        public TemplateScope Templates { get; private set; }

        public IDictionary<Phase, Scope> Scopes { get; private set; }

        public VersionToken SupportedVersions { get; private set; }

        /// <summary>
        /// A descriptor that reloads its store (Refresh) makes every scope reread its document.
        /// </summary>
        public void Refresh()
        {
            // Without a Refresh method the scopes are still refreshed, but with reload false.
            var reload = Descriptor != null && Descriptor.GetType().GetMethod("Refresh", Type.EmptyTypes) != null;
            if (reload)
            {
                PowerShellProvider.Provider.InvokeOptional(Descriptor, "Refresh");
            }

            foreach (var scope in Scopes.Values)
            {
                scope.Refresh(reload);
            }
        }
    }
}
