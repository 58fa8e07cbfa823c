/*
 * Classifies embedded resources as icons, images, or anything else.
 */
namespace Obrotro.Console.Common.IconConverter
{
    public enum EmbeddedResourceType
    {
        Icon,
        Image,
        Other
    }
}
