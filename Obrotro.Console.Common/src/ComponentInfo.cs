/*
 * Holds a component's version, name and error-id prefix, which CommonInitialization.Initialize
 * creates and registers in the container as IComponentInfo.
 */
namespace Obrotro.Console.Common
{
    class ComponentInfo : IComponentInfo
    {
        internal ComponentInfo(string version, string componentName, string errorIdPrefix)
        {
            // Each argument must be non-empty; an empty string is rejected with
            // ArgumentNullException just as null is.
            if (string.IsNullOrEmpty(version))
            {
                throw new System.ArgumentNullException("version");
            }

            if (string.IsNullOrEmpty(componentName))
            {
                throw new System.ArgumentNullException("componentName");
            }

            if (string.IsNullOrEmpty(errorIdPrefix))
            {
                throw new System.ArgumentNullException("errorIdPrefix");
            }

            Version = version;
            ComponentName = componentName;
            ErrorIdPrefix = errorIdPrefix;
        }

        /// <summary>
        /// Version of component in question.
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Name of component in question.
        /// </summary>
        public string ComponentName { get; private set; }

        /// <summary>
        /// Like the other two properties, this is set only by the constructor, so it is never null
        /// or empty.
        /// </summary>
        public string ErrorIdPrefix { get; private set; }
    }
}
