/*
 * Group header ordered by ordinal comparison of display names against another StringGroupHeader of
 * the same T. Any other value, including null, makes this header compare as less, so it sorts
 * first.
 */
using System;
using System.Linq.Expressions;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.ListControls
{
    public class StringGroupHeader<T> : GroupHeader<T>
    {
        public StringGroupHeader(IUnityContainer container, string displayName, Expression<Func<T, object>> property) : base(container, displayName, property)
        {
        }

        protected override int CompareToInternal(object value)
        {
            var header = value as StringGroupHeader<T>;
            if (header != null)
                return string.Compare(DisplayName, header.DisplayName, StringComparison.Ordinal);
            return -1;
        }
    }
}
