/*
 * Every public method passes its lambda to GetMember, which strips conversion nodes and requires
 * the body to be a member access, or else throws ArgumentException. GetQualifiedPropertyName then
 * walks that member chain back toward the lambda's root. GetPropertyType reads the type from
 * whichever member it finds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Reads property names and types from lambdas such as () => Name or x => x.Name, so that a
    /// renamed property keeps its notifications and lookups in step.
    /// </summary>
    public static class ReflectionUtilities
    {
        public static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            return GetMember(expression).Member.Name;
        }

        public static string GetPropertyName<TModel, TProperty>(Expression<Func<TModel, TProperty>> expression)
        {
            return GetMember(expression).Member.Name;
        }

        /// <summary>
        /// The dotted path from the lambda's root: () => Canceller.CanCancel gives
        /// "Canceller.CanCancel". A captured local variable is not part of the path.
        /// </summary>
        public static string GetQualifiedPropertyName<T>(Expression<Func<T>> expression)
        {
            var names = new List<string>();
            var member = GetMember(expression);
            while (member != null)
            {
                var constant = member.Expression as ConstantExpression;
                // A captured local reads as a field of a compiler-generated closure object held in
                // a constant, so the loop stops before adding that field's name.
                if (constant != null && constant.Type.IsDefined(typeof(CompilerGeneratedAttribute), false))
                {
                    break;
                }

                names.Insert(0, member.Member.Name);
                // Names go in front, so the path reads from the root. For x => x.A.B the loop adds
                // B, then A; x is a parameter, not a member, so the result is "A.B".
                member = StripConvert(member.Expression) as MemberExpression;
            }

            return string.Join(".", names);
        }

        public static Type GetPropertyType<TModel>(Expression<Func<TModel, object>> expression)
        {
            var member = GetMember(expression).Member;
            var property = member as PropertyInfo;
            // A member access names a property or a field, so anything that is not a property is
            // read as a field.
            return property != null ? property.PropertyType : ((FieldInfo)member).FieldType;
        }

        private static MemberExpression GetMember(LambdaExpression expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            // With an object result, a value-type member is boxed: x => x.Count has the body
            // Convert(x.Count).
            var member = StripConvert(expression.Body) as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property: " + expression, "expression");
            }

            return member;
        }

        private static Expression StripConvert(Expression expression)
        {
            while (expression != null && (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked))
            {
                expression = ((UnaryExpression)expression).Operand;
            }

            return expression;
        }
    }
}
