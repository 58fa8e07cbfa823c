using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Builds the error id shown to users and sent with error reports: the component's prefix and a
    /// short code that stays the same for the same kind of error at the same place, e.g.
    /// "XDGP-3F2A91C0".
    /// </summary>
    public static class ErrorIdHelper
    {
        /// <summary>
        /// The code comes from the type of the original exception and the method that threw it.
        /// </summary>
        public static string ExceptionToErrorId(IUnityContainer container, Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            exception = ExceptionHelper.UnwrapException(exception);
            var frame = new StackTrace(exception).GetFrames();
            var site = frame != null && frame.Length > 0 ? frame[0].GetMethod() : null;
            return Format(container, exception.GetType().FullName + "@" + MethodName(site));
        }

        /// <summary>
        /// The code comes from the first calling method whose type is not one of typesToIgnore.
        /// </summary>
        public static string GenerateErrorId(IUnityContainer container, params Type[] typesToIgnore)
        {
            var ignore = (typesToIgnore ?? new Type[0]).Concat(new[] { typeof(ErrorIdHelper) }).ToList();
            var site = new StackTrace(1).GetFrames()
                .Select(f => f.GetMethod())
                .FirstOrDefault(m => m != null && !ignore.Contains(m.DeclaringType));
            return Format(container, MethodName(site));
        }

        private static string MethodName(MethodBase method)
        {
            if (method == null)
            {
                return string.Empty;
            }

            return (method.DeclaringType != null ? method.DeclaringType.FullName : string.Empty) + "." + method.Name;
        }

        private static string Format(IUnityContainer container, string text)
        {
            var prefix = container.Resolve<IComponentInfo>().ErrorIdPrefix;

            // FNV-1a, so the code does not change between runs or framework versions.
            uint hash = 2166136261;
            foreach (char c in text)
            {
                hash = (hash ^ c) * 16777619;
            }

            return string.Format(CultureInfo.InvariantCulture, "{0}-{1:X8}", prefix, hash);
        }
    }
}
