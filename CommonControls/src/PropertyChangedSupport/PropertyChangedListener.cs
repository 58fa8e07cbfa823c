using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.PropertyChangedSupport
{
    /// <summary>
    /// Calls handlers when a property of an object changes. A dotted name such as
    /// "Canceller.CanCancel" is followed through each object on the way: the handler runs when any
    /// property in the chain changes, and the listener moves on to the new object when one in the
    /// middle is replaced.
    /// </summary>
    public class PropertyChangedListener
    {
        private readonly INotifyPropertyChanged _source;

        public PropertyChangedListener(INotifyPropertyChanged source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            _source = source;
        }

        /// <summary>
        /// When set, every notification that reaches a handler is written to the log.
        /// </summary>
        public bool DebuggingEnabled { get; set; }

        public void RegisterOnPropertyChanged(string qualifiedName, Action action)
        {
            if (string.IsNullOrEmpty(qualifiedName))
            {
                throw new ArgumentNullException("qualifiedName");
            }
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            new ChainLink(this, qualifiedName, qualifiedName.Split('.'), 0, action).Attach(_source);
        }

        /// <summary>
        /// Listens to one property of one object in the chain, and keeps the next link attached to
        /// that property's current value.
        /// </summary>
        private sealed class ChainLink
        {
            private readonly PropertyChangedListener _owner;
            private readonly string _qualifiedName;
            private readonly string _propertyName;
            private readonly ChainLink _next;
            private readonly Action _action;
            private INotifyPropertyChanged _current;

            public ChainLink(PropertyChangedListener owner, string qualifiedName, string[] segments, int index, Action action)
            {
                _owner = owner;
                _qualifiedName = qualifiedName;
                _propertyName = segments[index];
                _action = action;
                if (index + 1 < segments.Length)
                {
                    _next = new ChainLink(owner, qualifiedName, segments, index + 1, action);
                }
            }

            public void Attach(object source)
            {
                if (_current != null)
                {
                    _current.PropertyChanged -= CurrentPropertyChanged;
                }

                _current = source as INotifyPropertyChanged;
                if (_current != null)
                {
                    _current.PropertyChanged += CurrentPropertyChanged;
                }

                if (_next != null)
                {
                    _next.Attach(GetValue(source));
                }
            }

            private object GetValue(object source)
            {
                if (source == null)
                {
                    return null;
                }

                // Non-public properties count too, as the chains name protected members.
                var property = source.GetType()
                    .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(p => p.Name == _propertyName && p.GetIndexParameters().Length == 0);
                return property == null ? null : property.GetValue(source, null);
            }

            /// <summary>
            /// An empty property name means that every property of the sender changed.
            /// </summary>
            private void CurrentPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != _propertyName)
                {
                    return;
                }

                if (_next != null)
                {
                    _next.Attach(GetValue(sender));
                }

                if (_owner.DebuggingEnabled)
                {
                    Log.TraceMsg("PropertyChanged: {0}.{1} => {2}", sender.GetType().Name, _propertyName, _qualifiedName);
                }

                _action();
            }
        }
    }
}
