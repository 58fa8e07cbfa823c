using System;
using System.Drawing;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    /// <summary>
    /// The snap-in's image lists: gives the index of an image for the console.
    /// </summary>
    public interface IMmcImageManager
    {
        int GetActionImageIndex(Enum imageId);

        int GetImageFromKey(string key, Icon icon);
    }
}
