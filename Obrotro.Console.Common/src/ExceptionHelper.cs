/*
 * Turns exceptions into user-facing text through process-wide lists of pluggable generators: a
 * short friendly message, a multi-section details report, anonymous key/value details and an
 * article id. Message and id lookups first peel off registered wrapper exception types, so the
 * inner cause is reported rather than the wrapper. The details report instead walks the whole
 * InnerException chain, running every details generator at each level and indenting their output.
 * Register methods append to the shared static lists, so generators run in registration order
 * after the built-in ones, and for message and id the first non-null result wins.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Obrotro.Console.Common.Properties;

namespace Obrotro.Console.Common
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// Exceptions of exactly these types are treated as carriers of their InnerException; the
        /// set starts with TargetInvocationException.
        /// </summary>
        private static readonly HashSet<Type> _wrapperExceptionTypes = CreateWrappers();
        /// <summary>
        /// Starts empty, so until a generator is registered the friendly message is just
        /// Exception.Message of the unwrapped exception.
        /// </summary>
        private static readonly IList<Func<Exception, string>> _messageGenerators = new List<Func<Exception, string>>();
        /// <summary>
        /// Built-in stack trace and Data generators run first at every level of the chain;
        /// registered generators run after them.
        /// </summary>
        private static readonly IList<Func<Exception, string>> _detailsGenerators = CreateDetailsGenerators();
        /// <summary>
        /// Starts empty; a generator returns null when it has nothing to add, and that result is
        /// dropped.
        /// </summary>
        private static readonly IList<Func<Exception, KeyValuePair<string, string>?>> _anonymousDetailsGenerators = CreateAnonymousGenerators();
        private static readonly IList<Func<Exception, string>> _ctxArticleIdGenerators = new List<Func<Exception, string>>();
        /// <summary>
        /// Details are hidden as soon as any one suppressor returns true.
        /// </summary>
        private static readonly IList<Func<Exception, bool>> _detailsSuppression = CreateDetailsSuppressors();
        /// <summary>
        /// Serializes registrations, unwrapping and building of the details report.
        /// </summary>
        private static readonly object Locker = new object();

        public static string GetFriendlyExceptionMessage(Exception exception)
        {
            // For a TargetInvocationException whose inner exception is an IOException, the
            // generators and the fallback both see the IOException.
            exception = UnwrapException(exception);
            // The query is lazy, so generators after the first one that returns non-null are never
            // invoked.
            return _messageGenerators.Select(gen => gen(exception)).Where(message => message != null).FirstOrDefault() ?? exception.Message;
        }

        public static string GetExceptionDetails(Exception exception)
        {
            lock (Locker)
            {
                // Chooses the header resource: the outermost exception gets the plain header,
                // every deeper level the inner-exception header.
                bool first = true; 
                StringBuilder sb = new StringBuilder();
                // No unwrapping here, so a wrapper gets its own section; an exception with one
                // inner exception produces two sections.
                while (exception != null)
                {
                    sb.AppendLine(first ? CommonResources.ExceptionHelper_Exception : CommonResources.ExceptionHelper_InnerException);
                    foreach (string generated in _detailsGenerators.Select(gen => gen(exception)).Where(message => message != null))
                    {
                        AppendIndented(sb, generated, 4);
                    }
                    exception = exception.InnerException;
                    first = false;
                }
                string result = sb.ToString();
                // A non-null exception always adds at least a header line, so null comes back only
                // when the argument itself was null.
                return string.IsNullOrEmpty(result) ? null : result;
            }
        }

        public static string GetCtxArticleId(Exception exception)
        {
            exception = UnwrapException(exception);

            // Returns null when no registered generator supplies an id.
            return _ctxArticleIdGenerators.Select(gen => gen(exception)).Where(id => id != null).FirstOrDefault();
        }

        private static void AppendIndented(StringBuilder sb, string str, int indent)
        {
            string tab = new string(' ', indent);
            // Splitting on '\n' and dropping '\r' handles both LF and CRLF text, so "a\r\nb"
            // becomes "    a" and "    b"; text ending in a newline also adds a final line of just
            // spaces.
            foreach (string each in str.Split(new char[] { '\n' }))
            {
                sb.Append(tab);
                sb.AppendLine(each.Replace("\r", string.Empty));
            }
        }

        public static void RegisterWrapperException<T>() where T : Exception
        {
            lock (Locker)
            {
                // Being a set, registering the same type twice has no effect; subclasses of a
                // registered type are not unwrapped, because the match is on the exact type.
                _wrapperExceptionTypes.Add(typeof (T));
            }
        }

        public static void RegisterExceptionMessageGenerator(Func<Exception, string> generator)
        {
            lock (Locker)
            {
                if (generator == null)
                {
                    throw new ArgumentNullException("generator");
                }
                _messageGenerators.Add(generator);
            }
        }

        public static void RegisterExceptionDetailsGenerator(Func<Exception, string> generator)
        {
            lock (Locker)
            {
                if (generator == null)
                {
                    throw new ArgumentNullException("generator");
                }
                _detailsGenerators.Add(generator);
            }
        }

        public static void RegisterExceptionAnonymousDetailsGenerator(Func<Exception, KeyValuePair<string, string>?> generator)
        {
            lock (Locker)
            {
                if (generator == null)
                {
                    throw new ArgumentNullException("generator");
                }
                _anonymousDetailsGenerators.Add(generator);
            }
        }

        public static void RegisterCtxArticleIdGenerator(Func<Exception, string> generator)
        {
            lock (Locker)
            {
                if (generator == null)
                {   
                    throw new ArgumentNullException("generator");
                }
                _ctxArticleIdGenerators.Add(generator);
            }
        }

        public static Exception GetOriginalInnerException(Exception exception)
        {
            return UnwrapException(exception);
        }

        public static bool ShouldShowDetails(Exception exception)
        {
            // With only the built-in suppressor, this is false just for an IHideErrorDetails
            // exception whose HideErrorDetails is true; the exception is not unwrapped first.
            return _detailsSuppression.All(func => !func(exception));
        }

        private static HashSet<Type> CreateWrappers()
        {
            return new HashSet<Type>()
                       {
                           typeof(System.Reflection.TargetInvocationException)
                       };
        }

        private static IList<Func<Exception, string>> CreateDetailsGenerators()
        {
            return new List<Func<Exception, string>>
                       {
                           StackTraceGenerator,
                           ExceptionDataGenerator,
                       };
        }

        private static IList<Func<Exception, KeyValuePair<string, string>?>> CreateAnonymousGenerators()
        {
            var result = new List<Func<Exception, KeyValuePair<string, string>?>>();


            return result;
        }

        private static string ExceptionDataGenerator(Exception arg)
        {
            var sb = new StringBuilder();
            foreach (var key in arg.Data.Keys)
            {
                // Only entries with string keys are written, one "key : value" line each,
                // formatted with the invariant culture.
                var strKey = key as string;
                if (strKey != null)
                {
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} : {1}", strKey, arg.Data[strKey]));
                }
            }
            return sb.ToString();
        }

        private static string StackTraceGenerator(Exception arg)
        {
            var sb = new StringBuilder();
            sb.Append(arg.GetType().FullName);
            sb.Append(" ");
            sb.AppendLine(arg.Message);
            // An exception that was never thrown has a null StackTrace, which yields just an empty
            // line.
            sb.AppendLine(arg.StackTrace);
            return sb.ToString();
        }

        internal static Exception UnwrapException(Exception exception)
        {
            lock (Locker)
            {
                // Expects a non-null exception; the loop stops at the first non-wrapper, or at a
                // wrapper with no inner exception, which is then returned itself.
                while (_wrapperExceptionTypes.Contains(exception.GetType()))
                {
                    Exception inner = exception.InnerException;
                    if (inner == null)
                    {
                        break;
                    }
                    exception = inner;
                }

                return exception;
            }
        }

        static bool SuppressIHideErrorDetails(Exception ex)
        {
            var hideErrors = ex as IHideErrorDetails;
            return hideErrors != null && hideErrors.HideErrorDetails;

        }

        static IList<Func<Exception, bool>> CreateDetailsSuppressors()
        {
            var suppressors = new List<Func<Exception, bool>> { SuppressIHideErrorDetails };

            return suppressors;
        }

        public static IList<KeyValuePair<string, string>> GetExceptionAnonymousDetails(Exception exception)
        {
            // Runs every anonymous generator on the exception as given, without unwrapping or
            // taking the lock; Cast turns each remaining nullable into its pair.
            return _anonymousDetailsGenerators.Select(anonymousDetailsGenerator => anonymousDetailsGenerator(exception)).Where(details => details.HasValue).Cast<KeyValuePair<string, string>>().ToList();
        }
    }
}
