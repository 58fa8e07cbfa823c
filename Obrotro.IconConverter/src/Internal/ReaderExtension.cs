/*
 * Small BinaryReader helpers over BaseStream.Position that read it, set it absolutely or move it
 * relatively, adding no bounds checks of their own.
 */
namespace Obrotro.IconConverter.Internal
{
    using System.IO;

    internal static class ReaderExtension
    {
        public static long Position(this BinaryReader reader)
        {
            return reader.BaseStream.Position;
        }

        public static void MoveTo(this BinaryReader reader, long position)
        {
            reader.BaseStream.Position = position;
        }

        public static void Skip(this BinaryReader reader, int numBytes)
        {
            reader.BaseStream.Position += numBytes;
        }
    }
}
