/*
 * Filter that matches by security identifier. Setting the account name resolves its SID through
 * the directory service and stores both in the property bag. Expression is true when RSoP_User
 * equals that SID or when RSoP_SecurityGroups holds it among its strings. Overlaps compares SIDs,
 * while Matches searches the account name.
 */
using System;
using Obrotro.GroupPolicy.Filters.Resources;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.ActiveDirectory;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Filter that matches a user, or a member of a group, by the account's security identifier.
    /// The user's SID and group SIDs are the evidence that RSoP planning adds.
    /// </summary>
    public class UserFilter : ValueBasedFilter
    {
        private const string UserValue = "RSoP_User";
        private const string GroupsValue = "RSoP_SecurityGroups";

        private readonly IActiveDirectoryService _activeDirectoryService;

        public UserFilter(TransactionalPropertyBag propertyBag, OptionalStringParameters parameters, IActiveDirectoryService activeDirectoryService)
            : base(propertyBag)
        {
            _activeDirectoryService = activeDirectoryService;
            // The directory lookup runs only when a value is given. Clone passes empty parameters,
            // so a copy keeps the name and SID from its bag without looking them up again.
            if (!String.IsNullOrEmpty(parameters.FilterValue))
            {
                FilterValue = parameters.FilterValue;
            }
        }

        /// <summary>
        /// Gets or sets the account name; setting it looks up the account's SID.
        /// </summary>
        public override string FilterValue
        {
            get { return PropertyBag.Get<string>("FilterValue"); }
            set
            {
                // The SID is stored before the name, so if the lookup throws, neither the SID nor
                // the name changes. Whatever the lookup returns is stored as it is.
                PropertyBag.Set("Sid", _activeDirectoryService.LookupAccountSid(value));
                PropertyBag.Set("FilterValue", value);
            }
        }

        public string Sid
        {
            get { return PropertyBag.Get<string>("Sid"); }
        }

        public override string Synopsis
        {
            get { return Strings.UserSynopsis(LocalizedMode, FilterValue); }
        }

        public override FABoolean Expression()
        {
            // Either branch is enough. A filter naming a group therefore matches any user whose
            // group list contains that group's SID, as well as the group account itself.
            return Expr.Or(
                Expr.And(Expr.RegistryValueExists(UserValue), Expr.Equal(Expr.RegistryValue(UserValue), (FAString)Sid)),
                Expr.And(Expr.RegistryValueExists(GroupsValue), Expr.IsStringInMultistring(Expr.RegistryValue(GroupsValue), Sid, true)));
        }

        public override bool Matches(string search)
        {
            // This searches the account name, not the SID, ignoring case under the current
            // culture.
            return FilterValue.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) != -1;
        }

        public override bool Overlaps(IFilter other)
        {
            var otherFilter = other as UserFilter;
            // Overlap is decided by SID, ignoring case, so two names that resolve to the same
            // account overlap.
            return otherFilter != null && String.Equals(Sid, otherFilter.Sid, StringComparison.OrdinalIgnoreCase);
        }

        public override IFilter Clone()
        {
            return new UserFilter(CopyPropertyBag(), new OptionalStringParameters(), _activeDirectoryService);
        }
    }
}
