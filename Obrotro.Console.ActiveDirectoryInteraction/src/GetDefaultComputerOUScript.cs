/*
 * Finds the domain's default location for new computer objects and wraps it in an
 * ADDirectoryEntryModel whose Tag keeps the live DirectoryEntry, the form
 * CheckADCreatePermissionsScript consumes. Run binds through a well-known GUID path on the given
 * domain or on the computer's own domain, then rebinds the found object by its distinguished name.
 * If the first bind fails, GetFallbackEntry retries the same GUID binding against the computer's
 * domain, and that entry is returned unconverted.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.Globalization;
using System.Security.Principal;
using System.Text;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    public sealed class GetDefaultComputerOUScript : CommonObject
    {
        /// <summary>
        /// Passed as the WKGUID value in every binding this class makes.
        /// </summary>
        private const string NewComputerLocationObjectWellKnownGuid = "aa312825768811d1aded00c04fd8d5cd";
        private const string LdapDomainSegmentFormat = "DC={0}";
        private const string WellKnownGuidBindingFormat = "LDAP://{0}/<WKGUID={1},{2}>";
        private const string DomainRoutedBindingFormat = "LDAP://{0}/{1}";

        /// <summary>
        /// Filled from the constructor's domain model. When it is null or empty at Run, it is
        /// filled from the computer's domain and then stays set for later runs.
        /// </summary>
        private string _domainDnsName;

        public GetDefaultComputerOUScript(IUnityContainer container) : base(container, false)
        {
        }

        public GetDefaultComputerOUScript(IUnityContainer container, ADDomainModel domain) : base(container, false)
        {
            _domainDnsName = domain.Name;
        }

        public ADDirectoryEntryModel Run()
        {
            DirectoryEntry entry;
            bool ancillaryBinding = false;
            try
            {
                if (string.IsNullOrEmpty(_domainDnsName))  _domainDnsName = Domain.GetComputerDomain().Name;
                string ldapName = DomainDnsNameToLdapName(_domainDnsName);
                string bindingString = string.Format(CultureInfo.InvariantCulture, WellKnownGuidBindingFormat, _domainDnsName, NewComputerLocationObjectWellKnownGuid, ldapName);
                entry = new DirectoryEntry(bindingString);
                // RefreshCache forces the bind now, so a bad domain or path fails inside this try
                // and reaches the fallback.
                entry.RefreshCache();
                ancillaryBinding = true;
            }
            catch(Exception ex)
            {
                TraceMsg("Error occurred obtaining default AD location for new computer objects.\n\n{0}", ex);
                entry = GetFallbackEntry();
            }

            // Only the fallback can yield null, which happens when its own bind also failed.
            if(entry == null)
                throw new InvalidOperationException("entry can not be null");

            // If we obtained this entry from ancillary lookup, convert from well known id to default namoning context
            if (ancillaryBinding)
                entry = ConvertDirectoryEntryPath(entry, _domainDnsName);

            // Both containment flags are set to true unconditionally, and Path reads
            // distinguishedName from whichever entry is returned here.
            return new ADDirectoryEntryModel
                       {
                           Name = entry.Name,
                           Path = entry.Properties["distinguishedName"].Value.ToString(),
                           CanContainComputer = true,
                           CanIndirectlyContainComputer = true,
                           Tag = entry
                       };
        }

        private static DirectoryEntry ConvertDirectoryEntryPath(DirectoryEntry directoryEntry, string domainDnsName)
        {
            string convertedBindingString = string.Format(CultureInfo.InvariantCulture, DomainRoutedBindingFormat, domainDnsName, directoryEntry.Properties["distinguishedname"].Value);
            DirectoryEntry convertedEtry = new DirectoryEntry(convertedBindingString);
            directoryEntry.Dispose();
            return convertedEtry;
        }

        private DirectoryEntry GetFallbackEntry()
        {
            DirectoryEntry entry = null;
            try
            {
                string domainDnsName = Domain.GetComputerDomain().Name;
                string ldapName = DomainDnsNameToLdapName(domainDnsName);
                string bindingString = string.Format(CultureInfo.InvariantCulture, WellKnownGuidBindingFormat, domainDnsName, NewComputerLocationObjectWellKnownGuid, ldapName);
                entry = new DirectoryEntry(bindingString);
                entry.RefreshCache();
            }
            catch (Exception ex)
            {
                TraceMsg("Error occurred binding to the computers container in the domain\n\n{0}", ex);
            }
            return entry;
        }

        /// <summary>
        /// Turns "corp.example.com" into "DC=corp,DC=example,DC=com". Empty segments from doubled
        /// or trailing dots are dropped, and an empty name gives an empty string.
        /// </summary>
        private static string DomainDnsNameToLdapName(string domainName)
        {
            var builder = new StringBuilder();
            foreach (string chunk in domainName.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (builder.Length != 0) builder.Append(",");
                builder.AppendFormat(CultureInfo.InvariantCulture, LdapDomainSegmentFormat, chunk);
            }
            return builder.ToString();
        }
    }
}
