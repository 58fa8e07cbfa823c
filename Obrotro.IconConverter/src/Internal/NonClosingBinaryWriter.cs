namespace Obrotro.IconConverter.Internal
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// A BinaryWriter that leaves its stream open when it is disposed, so the caller can still read
    /// what was written.
    /// </summary>
    internal sealed class NonClosingBinaryWriter : BinaryWriter
    {
        public NonClosingBinaryWriter(Stream output)
            : base(output, new UTF8Encoding(false, true), true)
        {
        }
    }
}
