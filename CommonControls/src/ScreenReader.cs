namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Whether Windows reports a running screen reader.
    /// </summary>
    internal static class ScreenReader
    {
        internal static bool Enabled
        {
            get
            {
                bool enabled = false;
                return NativeMethods.SystemParametersInfo(NativeMethods.SPI_GETSCREENREADER, 0, ref enabled, 0) && enabled;
            }
        }
    }
}
