/*
 * Rewinds the whole stream, hands it to IconDir.FromStream, and returns what ConvertToIco writes
 * as the only element of a list.
 */
namespace Obrotro.IconConverter.Internal
{
    using System.Collections.Generic;
    using System.IO;

    internal static class ExtractIconIco
    {
        public static IList<byte[]> FromIcoStream(BinaryReader reader)
        {
            reader.BaseStream.Position = 0;
            var iconDir = IconDir.FromStream(reader.BaseStream);
            using (var stream = new MemoryStream())
            {
                iconDir.ConvertToIco(stream);
                return new List<byte[]> { stream.ToArray() };
            }
        }
    }
}
