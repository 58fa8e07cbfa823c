using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// Builds IComparer instances from property sort rules, ordering group headers around the items
    /// that belong to them.
    /// </summary>
    public static class ComparerGenerator
    {
        /// <summary>
        /// Adapts a compiled comparison to IComparer and places each group header directly before
        /// its own items.
        /// </summary>
        private class ComparerFuncWrapper : IComparer
        {
            private readonly Func<object, object, int> _func;
            private readonly System.ComponentModel.ListSortDirection _direction;
            private readonly string _propertyName;

            public ComparerFuncWrapper(Func<object, object, int> func, System.ComponentModel.ListSortDirection direction, string propertyName)
            {
                _func = func;
                _direction = direction;
                _propertyName = propertyName;
            }

            /// <summary>
            /// Two headers compare by the header's own order, two items by the sort rules, and a
            /// header against an item by the item's header for _propertyName.
            /// </summary>
            public int Compare(object x, object y)
            {
                var x1 = x as IGroupHeader;
                var x2 = y as IGroupHeader;

                int value;
                if (x1 != null && x2 != null)
                {
                    value = x1.CompareTo(x2);
                    // The overall direction applies to header order only; item order inside a
                    // group comes from each rule's own Direction.
                    return _direction == System.ComponentModel.ListSortDirection.Descending ? -value : value;
                }

                if (x1 == null && x2 == null)
                {
                    // Items are not flipped here, because each rule was already negated for its
                    // own descending direction.
                    return _func(x, y);
                }

                // A non-header y is cast without a check, so every non-header item must implement
                // ICanBeGrouped or this throws.
                if (x1 != null)
                {
                    var canBeGrouped = y as ICanBeGrouped;

                    value = x1.CompareTo(canBeGrouped.GetGroupHeader(_propertyName));
                    // A header ties with its own item, and returning -1 keeps the header above the
                    // item whatever the direction.
                    if (value == 0)
                        return -1;

                    return _direction == System.ComponentModel.ListSortDirection.Descending ? -value : value;
                }

                var canBeGrouped2 = x as ICanBeGrouped;

                value = canBeGrouped2.GetGroupHeader(_propertyName).CompareTo(x2);
                // The mirror case, so the item sorts after its own header.
                if (value == 0)
                    return 1;

                return _direction == System.ComponentModel.ListSortDirection.Descending ? -value : value;
            }
        }

        /// <summary>
        /// Rules are applied in list order, and a later rule is used only when every earlier one
        /// returns 0.
        /// </summary>
        public static IComparer Generate(IList<SortDefinition> sortDefinitions, System.ComponentModel.ListSortDirection direction, System.Type sortOnType, string propertyName)
        {
            // Each rule is compiled once here rather than on every comparison.
            var sortFuncs = (from sortDefinition in sortDefinitions select Generate(sortDefinition, sortOnType)).ToList();

            Func<object, object, int> totalSortFunc = (x, y) =>
                sortFuncs.Select(sortFunc => sortFunc(x, y)).FirstOrDefault(result => result != 0);

            return new ComparerFuncWrapper(totalSortFunc, direction, propertyName);
        }

        /// <summary>
        /// Creates a Sort comparer that sorts a IEnumerables contents based on the values in the provided field names
        /// and using the relative provided comparer
        /// The value of the target field should be any valid System.Type that implements T IComparer
        /// and will reference static paramaters on the specified type.
        /// </summary>
        /// <param name="sortDefinition"></param>
        /// <param name="sortOnType"> System.Type to sort on,  eg. Type.foobar.GetType() </param>
        /// <returns>The value of 0 indicates that the x is equal to y.
        /// A value less than 0 indicates that x is less than y.
        /// A value greater than 0 indicates that x is greater than y.</returns>
        private static Func<object, object, int> Generate(SortDefinition sortDefinition, Type sortOnType)
        {
            //locate propertyinfo
            PropertyInfo propertyInfo = sortOnType.GetProperty(sortDefinition.FieldName);

            // From the provided system.type create a corresponding idealized IComparer<T> type, in case we should ever need it
            //eg. if typeOf(target) is String the icomparer is :IComparer<String>
            Type iComparerOfPropertyType = typeof(IComparer<>)
                .MakeGenericType(propertyInfo.PropertyType);

            //Make sure that the Icomparer on the sortDefinition is really an IComparer of the type we need.
            //if not, perhaps it wants to be converted to mystringcomparer
            if (!sortDefinition.Comparer.GetType().GetInterfaces().Contains(iComparerOfPropertyType))
            {
                // A comparer of a different type would fail only later, when the expression is
                // built, so it is rejected here.
                throw new ArgumentException(
                    "sortDefinitions compairer does not contain iComparerOfPropertyType");
            }

            //Create expression parameters used by both the x and y property,
            // these parameters would normally be inferred by the compiler
            ParameterExpression xParameter =
                Expression.Parameter(typeof(object), "x");
            // Parameters are typed object so the result fits Func<object, object, int>, and each
            // value is cast to sortOnType inside the body.
            ParameterExpression yParameter =
                Expression.Parameter(typeof(object), "y");

            //create expression for x.[propertyname] and y.[propertyname], convert them to their proper type.
            MemberExpression xMember =
                Expression.Property(Expression.Convert(xParameter, sortOnType), propertyInfo);
            // The cast throws InvalidCastException at compare time for any item that is not a
            // sortOnType.
            MemberExpression yMember =
                Expression.Property(Expression.Convert(yParameter, sortOnType), propertyInfo);

            //Create an expression for the comparer object we sort with
            ConstantExpression iComparerMemberExppression =
                Expression.Constant(sortDefinition.Comparer);

            //find the IComparer compare method we use to compare the values
            MethodInfo compareToMethod =
                iComparerOfPropertyType.GetMethods().Single();

            //create a method call expression, comparerObject.Compare(x.PropertyName, y.PropertyName)
            //if the sort is descending negate the result
            Expression body =
                Expression.Call(iComparerMemberExppression, compareToMethod, xMember, yMember);

            // Negating per rule lets each rule carry its own direction, for example a name
            // ascending and a size descending.
            if (sortDefinition.Direction ==
                System.ComponentModel.ListSortDirection.Descending)
            {
                // Negate is plain int negation, so a comparer returning int.MinValue stays
                // negative.
                body = Expression.Negate(body);
            }

            //create a lambda expression, that has body  as body  and xparameter and yparameter as parameters 
            // ( eg. (x,y) => x.[fieldname].CompareTo(y.[fieldname] )
            LambdaExpression lambda =
                Expression.Lambda<Func<object, object, int>>(body, xParameter, yParameter);

            // compile and return lambda as Func<object, object, int>, it's the same as IComparer<object>
            return (Func<object, object, int>)lambda.Compile();
        }
    }
}
