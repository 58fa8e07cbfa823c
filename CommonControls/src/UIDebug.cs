namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Provides methods and properties to help with UI debugging
    /// </summary>
    public static class UIDebug
    {
        /// <summary>
        /// Call to enable debugging of various controls e.g. while displaying control names if this is set to true
        /// the DisplayControlNames property will be set to true.
        /// </summary>
        /// <remarks>
        /// This should be called at a much higher level of the application as if you call it here it will probably
        /// not propagate up to your application.
        /// </remarks>
        public static void EnableDebugging()
        {
            // This is one-way. Nothing here turns DisplayControlNames off again.
            DisplayControlNames = true;
        }

        /// <summary>
        /// Setup by EnableDebugging but actually references to it should be stubbed out if debugging is not enabled.
        /// </summary>
        public static bool DisplayControlNames { get; private set; }
    }
}
