using System;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters
{
    /// <summary>
    /// Represents a policy filter that, when configured, specifies that policy settings will only be applied to a Obrotro 
    /// desktop or a server that has a Obrotro access gateway in use and has the specified access gateway farm settings.
    /// </summary>
    public class AccessControlFilter : ValueBasedFilter
    {
        /// <summary>
        /// Initialize a new instance of the AccessControlFilter class.
        /// </summary>
        public AccessControlFilter(TransactionalPropertyBag propertyBag, AccessControlParameters param)
            : base(propertyBag)
        {
            // The switch wins over any farm or condition: a farm or condition that is blank or
            // only matches the empty string is tolerated, anything else is rejected rather than
            // silently dropped.
            if (param.WithoutAccessGateway.IsPresent)
            {
                ConnectionType = AccessControlConnectionType.WithoutAccessGateway;

                if (!IsEmpty(param.AccessGatewayFarm) || !IsEmpty(param.AccessCondition))
                {
                    throw new InvalidOperationException(Strings.AccessControlErrorNoAG);
                }
            }
            else
            {
                ConnectionType = AccessControlConnectionType.WithAccessGateway;
                // A missing farm or condition becomes "*", which Expression treats as "no
                // constraint" and Validate accepts as the only allowed wildcard.
                AccessGatewayFarm = string.IsNullOrEmpty(param.AccessGatewayFarm) ? "*" : param.AccessGatewayFarm;
                AccessCondition = string.IsNullOrEmpty(param.AccessCondition) ? "*" : param.AccessCondition;
            }
        }

        /// <summary>
        /// Initialize a new instance of the AccessControlFilter class with the specified property bag to use.
        /// </summary>
        private AccessControlFilter(TransactionalPropertyBag propertyBag)
            : base(propertyBag)
        {
        }

        /// <summary>
        /// The accepted connection types.
        /// </summary>
        public AccessControlConnectionType ConnectionType
        {
            get { return PropertyBag.Get<AccessControlConnectionType>("ConnectionType"); }
            set { PropertyBag.Set<AccessControlConnectionType>("ConnectionType", value); }
        }

        /// <summary>
        /// Specifies the name of a required Obrotro access gateway server farm. 
        /// </summary>
        public string AccessGatewayFarm
        {
            get { return PropertyBag.Get<string>("AccessGatewayFarm"); }
            set { PropertyBag.Set<string>("AccessGatewayFarm", value); }
        }

        /// <summary>
        /// Specifies a filter value that requires the listed connection value to contain the specified value. 
        /// </summary>
        public string AccessCondition
        {
            get { return PropertyBag.Get<string>("AccessCondition"); }
            set { PropertyBag.Set<string>("AccessCondition", value); }
        }

        /// <summary>
        /// Validates the state of the filter.
        /// </summary>
        public override void Validate()
        {
            // Without-gateway filters carry no farm or condition, so only the with-gateway case is
            // checked.
            if (!IsWithout)
            {
                // A value may be exactly "*" or contain no wildcard at all; "Farm*" is rejected
                // because the server compares the farm by equality and the condition by
                // multistring membership, not by pattern.
                var wildcardChars = new[] { '*', '?' };
                if (String.IsNullOrEmpty(AccessGatewayFarm) ||
                    AccessGatewayFarm.IndexOfAny(wildcardChars) != -1 && AccessGatewayFarm != "*")
                {
                    throw new InvalidOperationException(Strings.AccessControlErrorFarmNameInvalid);
                }

                if (String.IsNullOrEmpty(AccessCondition) ||
                    AccessCondition.IndexOfAny(wildcardChars) != -1 && AccessCondition != "*")
                {
                    throw new InvalidOperationException(Strings.AccessControlErrorConditionInvalid);
                }
            }

            base.Validate();
        }

        /// <summary>
        /// Gets the value represented by the filter for display purposes.
        /// </summary>
        public override string FilterValue
        {
            get
            {
                if (!IsWithout)
                    return Strings.AccessControlSummary(AccessGatewayFarm, AccessCondition);
                return Strings.AccessControlWithoutAG;
            }
            set
            {
                // The display value is derived from the connection type, farm and condition, so it
                // cannot be assigned directly.
                throw new InvalidOperationException();
            }
        }

        /// <summary>Gets a short string indicating the conditions under which the policy will be enforced.</summary>
        public override string Synopsis
        {
            get
            {
                return Strings.AccessControlSynopsis(LocalizedMode, FilterValue);
            }
        }

        /// <summary>Gets an expression that can be evaluated server side to see if the filter matches</summary>
        public override FABoolean Expression()
        {
            // A missing AGInUse value counts the same as AGInUse = 0, so machines that never wrote
            // the value still match.
            if (IsWithout)
            {
                return Expr.Or(
                    Expr.Not(Expr.RegistryValueExists("AGInUse")),
                    Expr.Equal(Expr.RegistryValue("AGInUse"), (FAInteger)0)
                    );
            }

            var requirements = new List<FABoolean>
                                   {
                                       // The value exists and is not empty (not super permissive because the edit text fields ensure they are not empty)
                                       Expr.RegistryValueExists("AGInUse"),
                                       Expr.RegistryValueExists("AGFarm"),
                                       Expr.RegistryValueExists("AGTags"),

                                       // and it indicates Access Gateway is in use (needed because the conditions could both be * but no Access gateway was used)
                                       Expr.Not(Expr.Equal(Expr.RegistryValue("AGInUse"), (FAInteger)0))
                                   };

            // "*" adds no clause, so with both values "*" the filter reduces to the existence and
            // AGInUse checks above.
            if (AccessGatewayFarm != "*")
            {
                requirements.Add(Expr.Equal(Expr.LiteralString(AccessGatewayFarm), Expr.RegistryValue("AGFarm")));
            }

            if (AccessCondition != "*")
            {
                // The trailing true is passed to the multistring membership check for every
                // condition this filter builds.
                requirements.Add(Expr.IsStringInMultistring(Expr.RegistryValue("AGTags"), Expr.LiteralString(AccessCondition), true));
            }

            return Expr.And(requirements);
        }

        /// <summary>Gets string token for string table lookup on the client.</summary>
        public override string DescriptionToken()
        {
            if (!IsWithout)
            {
                return FilterStringTable.Tokenize("AccessControlDescriptionWith", ModeToken, AccessGatewayFarm, AccessCondition);
            }

            return FilterStringTable.Tokenize("AccessControlDescriptionWithout", ModeToken, FilterStringTable.Tokenize("AccessControlWithoutAG"));
        }

        ///<summary>Gets description of the filter for GPO reporting.</summary>
        public override string GpoReportDescription
        {
            get
            {
                if (IsWithout)
                {
                    if (Mode == Mode.Allow)
                        return Strings.AccessControlReportingWithoutAllow;
                    return Strings.AccessControlReportingWithoutDeny;
                }
                else
                {
                    if (Mode == Mode.Allow)
                        return Strings.AccessControlReportingWithAllow(AccessGatewayFarm, AccessCondition);
                    return Strings.AccessControlReportingWithDeny(AccessGatewayFarm, AccessCondition);
                }
            }
        }

        /// <summary>
        /// Gets the string with the result token modifier.
        /// </summary>
        protected override string ResultTokenModifier()
        {
            if (!IsWithout)
            {
                return "With";
            }
            return "Without";
        }

        /// <summary>
        /// Gets the parameters to the result token.
        /// </summary>
        protected override IEnumerable<string> ResultTokenArguments()
        {
            if (!IsWithout)
            {
                yield return AccessGatewayFarm;
                yield return AccessCondition;
            }
        }

        /// <summary>Returns a boolean indicating whether the current filter corresponds to the input filter.</summary>
        /// <param name="search">The specified filter.</param>
        public override bool Matches(string search)
        {
            // Without-gateway filters have no text to search, so they never match a search.
            if (IsWithout)
            {
                return false;
            }

            // The search text is used as a PowerShell wildcard pattern against farm and condition;
            // a hit on either is enough.
            if (!String.IsNullOrEmpty(AccessGatewayFarm))
            {
                WildcardPattern pattern = new WildcardPattern(search);
                if (pattern.IsMatch(AccessGatewayFarm))
                {
                    return true;
                }
            }

            if (!String.IsNullOrEmpty(AccessCondition))
            {
                WildcardPattern pattern = new WildcardPattern(search);
                if (pattern.IsMatch(AccessCondition))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>Returns a boolean indicating whether the current filter overlaps with input filter.</summary>
        /// <param name="other">The specified filter.</param>
        public override bool Overlaps(IFilter other)
        {
            AccessControlFilter otherFilter = other as AccessControlFilter;
            if (otherFilter == null)
            {
                return false;
            }

            // A with-gateway and a without-gateway filter never overlap, whatever their values.
            if (otherFilter.ConnectionType != ConnectionType)
            {
                return false;
            }

            // All without-gateway filters describe the same sessions, so any two of them overlap.
            if (IsWithout)
            {
                return true;
            }

            // Check if each farm pattern overlaps the other
            bool farmsOverlap = new WildcardPattern(AccessGatewayFarm).IsMatch(otherFilter.AccessGatewayFarm) ||
                                    new WildcardPattern(otherFilter.AccessGatewayFarm).IsMatch(AccessGatewayFarm);
            // Check if each condition pattern overlaps the other
            bool accessConditionOverlaps = new WildcardPattern(AccessCondition).IsMatch(otherFilter.AccessCondition) ||
                                       new WildcardPattern(otherFilter.AccessCondition).IsMatch(AccessCondition);
            return farmsOverlap && accessConditionOverlaps;
        }

        /// <summary>
        /// Makes a deep copy of the filter.
        /// </summary>
        public override IFilter Clone()
        {
            // The private constructor skips the parameter checks, so the copied bag is taken as it
            // stands.
            return new AccessControlFilter(CopyPropertyBag());
        }

        private bool IsWithout
        {
            get
            {
                return ConnectionType == AccessControlConnectionType.WithoutAccessGateway;
            }
        }

        /// <summary>
        /// True for null, "" or a pattern such as "*" that matches the empty string, so the
        /// constructor treats "*" with the switch as no value given.
        /// </summary>
        private static bool IsEmpty(string pattern)
        {
            if (String.IsNullOrEmpty(pattern))
            {
                return true;
            }

            return new WildcardPattern(pattern).IsMatch(String.Empty);
        }
    }
}
