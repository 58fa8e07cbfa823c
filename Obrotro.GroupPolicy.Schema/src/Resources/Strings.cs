using System.Resources;

namespace Obrotro.GroupPolicy.Schema.Resources
{
    /// <summary>
    /// Owns the resource manager of Strings.resx; <see cref="StringsInstance"/> reads its texts
    /// through it.
    /// </summary>
    internal static class Strings
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("Obrotro.GroupPolicy.Schema.Resources.Strings", typeof(Strings).Assembly);
                return _resourceManager;
            }
        }
    }
}
