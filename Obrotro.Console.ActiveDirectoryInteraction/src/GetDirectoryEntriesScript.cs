/*
 * Searches only the immediate children of the entry held in a parent model's Tag, using an LDAP
 * filter built once from the objectClass-to-type map. Each hit becomes a new model carrying its
 * Name, Path, two flags read from the static type sets, and the bound DirectoryEntry in Tag. That
 * Tag lets the child model be passed back in as the next root, so a caller can walk the tree one
 * level at a time. The same Tag is what CheckADCreatePermissionsScript borrows when given a model.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using Obrotro.Console.Common;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    /// <summary>
    /// Lists the child containers directly under one entry and marks which of them can hold
    /// computer accounts, directly or through their children.
    /// </summary>
    internal sealed class GetDirectoryEntriesScript
    {
        /// <summary>
        /// Borrowed from the root model's Tag and never disposed in this class, so the caller that
        /// owns the model keeps ownership of the entry.
        /// </summary>
        private readonly DirectoryEntry _directoryEntry;

        #region ADDirectoryEntryType enum
        /// <summary>
        /// Unknown is the enum's default value and is used only for schema classes that have no key
        /// in the mapping dictionary.
        /// </summary>
        private enum ADDirectoryEntryType
        {
            Unknown,
            Configuration,
            Container,
            Country,
            Domain,
            DomainDns,
            Locality,
            MsmqQueue,
            NtdsService,
            Organization,
            OrganizationalUnit,
            Server,
            ServersContainer,
            SitesContainer,
            Subnet,
            SubnetContainer
        }
        #endregion

        #region Static fields
        /// <summary>
        /// Keys are objectClass names compared without case. They also build the search filter, so
        /// adding a key widens both the search and the type lookup.
        /// </summary>
        private static readonly IDictionary<string, ADDirectoryEntryType> _directoryTypeMappings = new Dictionary<string, ADDirectoryEntryType>(StringComparer.OrdinalIgnoreCase)
                                                                                                       {
                                                                                                           {"configuration", ADDirectoryEntryType.Configuration },
                                                                                                           {"container", ADDirectoryEntryType.Container },
                                                                                                           {"country", ADDirectoryEntryType.Country },
                                                                                                           {"domain", ADDirectoryEntryType.Domain },
                                                                                                           {"domainDNS", ADDirectoryEntryType.DomainDns },
                                                                                                           {"locality", ADDirectoryEntryType.Locality },
                                                                                                           {"mSMQQueue", ADDirectoryEntryType.MsmqQueue },
                                                                                                           {"nTDSService", ADDirectoryEntryType.NtdsService },
                                                                                                           {"organization", ADDirectoryEntryType.Organization },
                                                                                                           {"organizationalUnit", ADDirectoryEntryType.OrganizationalUnit },
                                                                                                           {"server", ADDirectoryEntryType.Server },
                                                                                                           {"serversContainer", ADDirectoryEntryType.ServersContainer },
                                                                                                           {"sitesContainer", ADDirectoryEntryType.SitesContainer },
                                                                                                           {"subnet", ADDirectoryEntryType.Subnet },
                                                                                                           {"subnetContainer", ADDirectoryEntryType.SubnetContainer }
                                                                                                       };

        /// <summary>
        /// Container and DomainDns are in both sets, while Domain is only in the indirect set. For
        /// example, a "domain" entry gets CanContainComputer false but CanIndirectlyContainComputer
        /// true, meaning only its descendants may hold computers.
        /// </summary>
        private static readonly HashSet<ADDirectoryEntryType> _canContainComputer = new HashSet<ADDirectoryEntryType>{
            ADDirectoryEntryType.DomainDns,
            ADDirectoryEntryType.OrganizationalUnit,
            ADDirectoryEntryType.Container
        };


        /// <summary>
        /// Every mapped type is listed here, so this flag is false only for Unknown entries.
        /// </summary>
        private static readonly HashSet<ADDirectoryEntryType> _canIndirectlyContainComputer = new HashSet<ADDirectoryEntryType>{
            ADDirectoryEntryType.Configuration,
            ADDirectoryEntryType.Container,
            ADDirectoryEntryType.Country,
            ADDirectoryEntryType.Domain,
            ADDirectoryEntryType.DomainDns,
            ADDirectoryEntryType.Locality,
            ADDirectoryEntryType.MsmqQueue,
            ADDirectoryEntryType.NtdsService,
            ADDirectoryEntryType.Organization,
            ADDirectoryEntryType.OrganizationalUnit,
            ADDirectoryEntryType.Server,
            ADDirectoryEntryType.ServersContainer,
            ADDirectoryEntryType.SitesContainer,
            ADDirectoryEntryType.Subnet,
            ADDirectoryEntryType.SubnetContainer
        };

        /// <summary>
        /// Initialised after _directoryTypeMappings because static fields initialise in textual
        /// order; moving it above would make CreateFilter read a null dictionary.
        /// </summary>
        private static readonly string Filter = CreateFilter();
        #endregion

        /// <summary>
        /// The Tag cast throws InvalidCastException when root.Tag holds something other than a
        /// DirectoryEntry.
        /// </summary>
        public GetDirectoryEntriesScript(ADDirectoryEntryModel root)
        {
            if (root == null)
                throw new System.ArgumentNullException("root");

            _directoryEntry = (DirectoryEntry)root.Tag;
        }

        /// <summary>
        /// An entry with no matching children yields an empty list. Each model in the list holds a
        /// DirectoryEntry created from its search result, and nothing here disposes those entries.
        /// </summary>
        public IEnumerable<ADDirectoryEntryModel> Run()
        {
            // Searches one level only, so grandchildren are never returned.
            using (var searcher = new DirectorySearcher(_directoryEntry) { SearchScope = SearchScope.OneLevel, Filter = Filter })
            using (var results = searcher.FindAll())
            {
                // ToList runs the query before the searcher is disposed; returning the lazy
                // sequence would enumerate after disposal.
                return results.Cast<SearchResult>().Select(CreateDirectoryEntryModel).ToList();
            }
        }

        private static ADDirectoryEntryModel CreateDirectoryEntryModel(SearchResult sr)
        {
            // GetDirectoryEntry creates a separate DirectoryEntry object for each result, which
            // ends up in the model's Tag.
            DirectoryEntry entry = sr.GetDirectoryEntry();
            ADDirectoryEntryType objectType;
            // Unmapped schema classes become Unknown, and Unknown is in neither set, so such
            // entries can hold computers neither directly nor indirectly.
            if (!_directoryTypeMappings.TryGetValue(entry.SchemaClassName, out objectType))
            {
                // The filter tests objectClass, which lists every class in the object's hierarchy,
                // while this lookup uses only SchemaClassName. A child found through a mapped
                // parent class can therefore still come out Unknown.
                objectType = ADDirectoryEntryType.Unknown;
            }
            // entry.Name is the relative name, such as "OU=Sales", and entry.Path is the full LDAP
            // path. Keeping entry in Tag lets the model serve as the root of a later call or be
            // handed to the permission check.
            return new ADDirectoryEntryModel
                       {
                           Name = entry.Name,
                           Path = entry.Path,
                           CanContainComputer = _canContainComputer.Contains(objectType),
                           CanIndirectlyContainComputer = _canIndirectlyContainComputer.Contains(objectType),
                           Tag = entry
                       };
        }

        /// <summary>
        /// Matches any mapped objectClass and leaves out objects marked showInAdvancedViewOnly, for
        /// example "(&amp;(|(objectClass=container)...)(!showInAdvancedViewOnly=TRUE))".
        /// </summary>
        private static string CreateFilter()
        {
            // Aggregate starts from an empty string and appends one clause per key, in the order
            // the dictionary yields them. For example, "" becomes "(objectClass=configuration)"
            // and then "(objectClass=configuration)(objectClass=container)". The fifteen keys
            // therefore give fifteen clauses inside the OR.
            return "(&(|" + _directoryTypeMappings.Keys.Aggregate("",
                (current, s) => current + ("(objectClass=" + s + ")")) + ")"
                + "(!showInAdvancedViewOnly=TRUE))";
        }
    }
}
