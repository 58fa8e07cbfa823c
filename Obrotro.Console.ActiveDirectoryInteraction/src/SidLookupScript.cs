using System;
using System.Collections.Generic;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    /// <summary>
    /// Resolves SIDs of users and groups to directory accounts; the results are keyed by SID.
    /// </summary>
    public sealed class SidLookupScript : CommonObject
    {
        private readonly IEnumerable<string> _sids;

        public SidLookupScript(IUnityContainer container, IEnumerable<string> sids)
            : base(container, false)
        {
            if (sids == null)
                throw new ArgumentNullException("sids");

            _sids = sids;
        }

        public IDictionary<string, AccountLookupResult> Run()
        {
            return AccountSearcher.LookupAccounts(Container, _sids, true);
        }
    }
}
