using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Obrotro.Console.Common.IconConverter
{
    /// <summary>
    /// Finds the embedded file named by an enum member's EmbeddedResourceAttribute.
    /// </summary>
    public static class EmbeddedResources
    {
        public static EmbeddedResource GetEmbeddedResource(Enum id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            var type = id.GetType();
            var field = type.GetField(id.ToString(), BindingFlags.Public | BindingFlags.Static);
            var attribute = field == null ? null : (EmbeddedResourceAttribute)Attribute.GetCustomAttribute(field, typeof(EmbeddedResourceAttribute));
            return new EmbeddedResource(type.Assembly, attribute == null ? null : attribute.FileName);
        }
    }

    /// <summary>
    /// A file embedded in an assembly, found by the end of its manifest resource name.
    /// </summary>
    public sealed class EmbeddedResource
    {
        private readonly Assembly _assembly;

        internal EmbeddedResource(Assembly assembly, string fileName)
        {
            _assembly = assembly;
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>
        /// The file's bytes; null when no file is named or the assembly holds none by that name.
        /// </summary>
        public IEnumerable<byte> GetResourceData()
        {
            if (FileName == null)
            {
                return null;
            }

            var name = _assembly.GetManifestResourceNames().FirstOrDefault(
                n => n.Equals(FileName, StringComparison.OrdinalIgnoreCase) || n.EndsWith("." + FileName, StringComparison.OrdinalIgnoreCase));
            if (name == null)
            {
                return null;
            }

            using (var stream = _assembly.GetManifestResourceStream(name))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
