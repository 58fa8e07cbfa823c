using System;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Helpers for views compiled into other assemblies.
    /// </summary>
    public static class CommonControlsHelper
    {
        /// <summary>
        /// Called by a view's constructor before its generated InitializeComponent. The flag is
        /// left as it is, so InitializeComponent still loads the view's XAML, once.
        /// </summary>
        public static void SafeInitializeComponent(ref bool contentLoaded, Type typeInAssembly, object component)
        {
            if (typeInAssembly == null)
            {
                throw new ArgumentNullException("typeInAssembly");
            }
            if (component == null)
            {
                throw new ArgumentNullException("component");
            }
        }
    }
}
