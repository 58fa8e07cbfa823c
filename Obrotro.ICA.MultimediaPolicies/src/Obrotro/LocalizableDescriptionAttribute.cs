using System;

namespace Obrotro
{
    /// <summary>
    /// Names the title text and the help page of a policy member.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizableDescriptionAttribute : Attribute
    {
        public string Title { get; set; }

        public string Help { get; set; }
    }
}
