/*
 * Builds a log-friendly delegate name from its method's declaring type and method name, or
 * "<NULL>" for null.
 */
using System;

namespace Obrotro.Console.Common
{
    public static class DelegateExtensions
    {
        public static string GetDisplayName(this Delegate thisDelegate)
        {
            if (thisDelegate == null)
            {
                return "<NULL>";
            }

            var method = thisDelegate.Method;
            return method.DeclaringType + "." + method.Name;
        }
    }
}
