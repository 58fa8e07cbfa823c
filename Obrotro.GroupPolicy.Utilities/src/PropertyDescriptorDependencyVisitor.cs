using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

using Microsoft.ExpressionHandling;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// This is an ExpressionVisitor-derived class that is designed to be used to 
    /// visit an Expression.Lambda to find all instances of referenced DependencyProperties.
    /// </summary>
    public class PropertyDescriptorDependencyVisitor : Microsoft.ExpressionHandling.ExpressionVisitor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exp">This the Lambda expression created by overrides of 
        /// PropertyDescriptorDependencyExpression
        /// </param>
        public PropertyDescriptorDependencyVisitor(System.Linq.Expressions.Expression exp)
        {
            // The collection must exist before Visit runs, because visiting is what fills it;
            // swapping these two lines would leave it null while the base visitor walks the tree.
            ReferencedProperties = 
                new Collection<MemberExpression>();
            // All work happens in the constructor, so ReferencedProperties is complete as soon as
            // the object exists and never changes afterwards.
            Visit(exp);
        }

        /// <summary>
        /// This is a List of all referenced properties that are found in the MemberExpressions
        /// </summary>
        public Collection<MemberExpression> ReferencedProperties
        {
            // Only the constructor assigns this, so callers always see the list built from the
            // expression passed in.
            get;
            private set;
        }
    }
}
