namespace Obrotro.GroupPolicy.DataModel
{
    internal static class NativeMethods
    {
        /// <summary>
        /// The HRESULT of success.
        /// </summary>
        internal const uint S_OK = 0;
    }
}
