using System;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Marks the class type as a data object to be copies by Transactional policy
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class SettingDataObjectAttribute : Attribute
    {

    }

    /// <summary>
    /// Marks a property to be copied by Transactional policy
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SettingParameterAttribute : Attribute
    {
    }

    /// <summary>
    /// Used to name the enum that is used as a settings parameter
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class SettingEnumAttribute : Attribute
    {
        /// <summary>
        /// Nothing in these attributes checks that names are unique or non-empty; they are plain
        /// data read by whatever reflects over them.
        /// </summary>
        public string InternalName { get; set; }
        public bool IsState { get; set; }
    }

    /// <summary>
    /// Used to name the enum value that is used as a setting enum value
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SettingEnumValueAttribute : Attribute
    {
        public string InternalName { get; set; }
        /// <summary>
        /// Index is an Int32 with no range check here, so negative or duplicate values are kept as
        /// given.
        /// </summary>
        public Int32 Index { get; set; }
    }
}
