using System;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// A value built by its loader once, on first use of Value, or at once when autoLoad is set.
    /// </summary>
    public sealed class LazyLoad<T>
    {
        private readonly object _sync = new object();
        private Func<T> _loader;
        private T _value;

        public LazyLoad(Func<T> loader, bool autoLoad)
        {
            if (loader == null)
            {
                throw new ArgumentNullException("loader");
            }

            _loader = loader;
            if (autoLoad)
            {
                Load();
            }
        }

        public T Value
        {
            get
            {
                Load();
                return _value;
            }
        }

        private void Load()
        {
            lock (_sync)
            {
                if (_loader != null)
                {
                    _value = _loader();
                    _loader = null;
                }
            }
        }
    }
}
