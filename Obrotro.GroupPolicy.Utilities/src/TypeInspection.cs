using System;
using System.Linq.Expressions;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Provides a static class to inspect types at compile time and
    /// return the name at runtime.  
    /// As an alternative to hard-coded names, property witnesses, or strings, this class 
    /// uses lambda expressions to return the names at runtime.  It identifies the correct
    /// item through the compiler, which allows for compile-time flagging, and does not 
    /// require knowledge of the underlying logic.
    /// </summary>
    public static class TypeInspection
    {
        /// <summary>
        /// Inspect the names of the object members at compile time and return the name at 
        /// runtime.
        /// Useful examples for this include property names, object names, or items
        /// that might not be compile-time known, such as control or property names.
        /// Can be called as follows:
        /// TypeInspection.NameOf(() => This.Extension.GuidProperty);
        /// </summary>
        public static string NameOf<T>(Expression<Func<T>> expr)
        {
            // Only a member access body qualifies; a method call, constant or converted expression
            // yields null here.
            var body = expr.Body as MemberExpression;
            if (body == null)
                throw new ArgumentException("Expression must refer to a property", "expr");

            // Returns just the last member name, so "() => a.B.C" gives "C", not the full path.
            return body.Member.Name;
        }
    }
}
