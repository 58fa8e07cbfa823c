using System;

namespace Obrotro.Console.Common.IconConverter
{
    /// <summary>
    /// Names the file, embedded in the enum's assembly, that belongs to an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EmbeddedResourceAttribute : Attribute
    {
        public EmbeddedResourceAttribute(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}
