using System.Diagnostics.CodeAnalysis;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    /// <summary>
    /// Collection of FilterSetBase containers.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface", Justification =
        "Cannot implement ICollection interface because method signatures conflict with TransactionalCollection")]
    internal class FilterSetCollection<T> : TransactionalCollection<T> where T : FilterSetBase
    {
        /// <summary>
        /// Parameterless constructor for serialization support
        /// </summary>
        public FilterSetCollection()
        {
        }
    }
}
