// Stand-in for Microsoft.ExpressionHandling.ExpressionVisitor, an outside expression-tree visitor base
// class: hands the work on to System.Linq.Expressions.ExpressionVisitor.
namespace Microsoft.ExpressionHandling
{
    public abstract class ExpressionVisitor : System.Linq.Expressions.ExpressionVisitor
    {
    }
}
