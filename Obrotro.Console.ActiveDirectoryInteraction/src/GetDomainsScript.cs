using System;
using Obrotro.Console.Common;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.ActiveDirectoryInteraction
{
    /// <summary>
    /// Hands every domain of the current forest to a handler as it is read.
    /// </summary>
    public sealed class GetDomainsScript : CommonObject
    {
        private readonly Action<ADDomainModel> _foundDomainHandler;

        public GetDomainsScript(IUnityContainer container, Action<ADDomainModel> foundDomainHandler)
            : base(container, false)
        {
            if (foundDomainHandler == null)
                throw new ArgumentNullException("foundDomainHandler");

            _foundDomainHandler = foundDomainHandler;
        }

        /// <summary>
        /// A domain that cannot be read is traced and skipped.
        /// </summary>
        public void Run()
        {
            foreach (System.DirectoryServices.ActiveDirectory.Domain domain in System.DirectoryServices.ActiveDirectory.Forest.GetCurrentForest().Domains)
            {
                ADDomainModel domainModel;
                try
                {
                    domainModel = ActiveDirectoryService.CreateDomainModel(domain);
                }
                catch (Exception e)
                {
                    TraceErr("An exception was thrown trying to create a domain model for \"{0}\".{1}{2}", domain.Name, Environment.NewLine, e);
                    continue;
                }

                _foundDomainHandler(domainModel);
            }
        }
    }
}
