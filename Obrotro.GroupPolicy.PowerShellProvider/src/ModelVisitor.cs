/*
 * Carries the state of one walk over the policy model. Process receives each candidate item,
 * aborts if the pipeline is stopping, applies the include, filter, exclude and ShouldProcess
 * checks, and runs the handler registered for the item's generic type argument. Each handler's
 * result is OR-ed into one matched flag. Finished passes that flag and VisitedScopes to
 * FinishedAction. Handlers are looked up on every call, so they must be assigned before the walk
 * starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Provider;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    internal class ModelVisitor
    {
        /// <summary>
        /// Becomes true once any handler returns true, and never goes back to false for the life of
        /// this visitor.
        /// </summary>
        private bool _matched;
        private Provider _provider;
        /// <summary>
        /// Both lists start empty. An empty include list lets every item through, and an empty
        /// exclude list rejects none.
        /// </summary>
        private IEnumerable<WildcardPattern> _includePatterns = new WildcardPattern[0];
        private IEnumerable<WildcardPattern> _excludePatterns = new WildcardPattern[0];
        private WildcardPattern _filterPattern;
        /// <summary>
        /// Keyed by the exact type argument given to AssignHandler. Process looks up typeof(T) from
        /// its own call, so a handler registered for a base type is not used when T is a derived
        /// type.
        /// </summary>
        private Dictionary<Type, Delegate> _handlers = new Dictionary<Type, Delegate>();

        public ModelVisitor(ResolvePathTarget target)
        {
            Target = target;
            VisitedScopes = new Dictionary<string, DataModel.IScope>();
            FilterItems = true;
            IncludeHidden = true;
            // These defaults let Process and Finished run without any setup: items of unregistered
            // types match nothing, and finishing does nothing.
            DefaultHandler = (s, o) => false;
            FinishedAction = (b, s) => { };
        }

        public ModelVisitor(Provider provider, ResolvePathTarget target, Collection<string> include, Collection<string> exclude)
            : this(target)
        {
            _provider = provider;

            if (include != null && include.Count != 0)
                _includePatterns = include.Select(s => new WildcardPattern(s, WildcardOptions.CultureInvariant | WildcardOptions.IgnoreCase));

            // The provider's Filter is kept apart from the include patterns, so an item must match it
            // as well as at least one Include entry.
            if (!string.IsNullOrEmpty(_provider.Filter))
                _filterPattern = new WildcardPattern(_provider.Filter, WildcardOptions.CultureInvariant | WildcardOptions.IgnoreCase);

            if (exclude != null && exclude.Count != 0)
                _excludePatterns = exclude.Select(s => new WildcardPattern(s, WildcardOptions.CultureInvariant | WildcardOptions.IgnoreCase));
        }

        public ResolvePathTarget Target { get; set; }
        public IDictionary<string, DataModel.IScope> VisitedScopes { get; private set; }
        public bool Recurse { get; set; }
        public bool ReadOnly { get; set; }
        public string ShouldProcessAction { get; set; }
        public bool FilterItems { get; set; }
        public bool IncludeHidden { get; set; }
        public GroupPolicy.Utilities.VersionToken SupportedVersions { get; set; }
        public bool AutoWriteBack { get; set; }
        public Func<object, string, bool> DefaultHandler { get; set; }
        public Action<bool, IEnumerable<KeyValuePair<string, DataModel.IScope>>> FinishedAction { get; set; }

        /// <summary>
        /// Always false for a visitor built without a provider.
        /// </summary>
        private bool UserBreak => _provider != null && _provider.Stopping;

        public void AssignHandler<T>(Func<T, string, bool> action)
        {
            _handlers[typeof(T)] = action;
        }

        public void Process<T>(string parentPath, string item, T obj)
        {
            if (UserBreak)
            {
                throw new UserBreakException();
            }

            // With FilterItems off, items bypass AcceptItem entirely, including the ShouldProcess
            // prompt.
            bool accepted = !FilterItems || AcceptItem(parentPath, item);
            if (!accepted)
            {
                return;
            }

            if (!_handlers.TryGetValue(typeof(T), out var handler))
            {
                handler = DefaultHandler;
            }

            try
            {
                // The dictionary holds handlers as plain Delegate, so they are called through
                // reflection. Each handler receives the object and the combined path; for example,
                // parent "A" and item "B" give "A\B" on Windows.
                _matched |= (bool)handler.Method.Invoke(handler.Target, new object[] { obj, Path.Combine(parentPath, item) });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps whatever the handler throws. The loop strips every wrapper so
                // that callers see the handler's own exception.
                Exception inner = e;
                while (inner is System.Reflection.TargetInvocationException)
                {
                    inner = inner.InnerException;
                }

                throw inner;
            }
        }

        public bool AcceptItem(string parentPath, string item)
        {
            // At least one include pattern must match, so several patterns combine as OR.
            if (_includePatterns.Any() && !_includePatterns.Any(p => p.IsMatch(item)))
            {
                return false;
            }

            if (_filterPattern != null && !_filterPattern.IsMatch(item))
            {
                return false;
            }

            if (_excludePatterns.Any(p => p.IsMatch(item)))
            {
                return false;
            }

            // ShouldProcess is asked last, so the user is prompted only for items that passed
            // every pattern check. It receives the full path, while the patterns see only the item
            // name.
            if (ShouldProcessAction != null && !_provider.ShouldProcess(Path.Combine(parentPath, item), ShouldProcessAction))
            {
                return false;
            }

            return true;
        }

        public void Finished()
        {
            if (UserBreak)
            {
                throw new UserBreakException();
            }

            FinishedAction(_matched, VisitedScopes);
        }
    }
}
