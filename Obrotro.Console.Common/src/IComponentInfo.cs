namespace Obrotro.Console.Common
{
    /// <summary>
    /// Describes the component that initialized the library; registered by CommonInitialization.
    /// </summary>
    public interface IComponentInfo
    {
        string Version { get; }

        string ComponentName { get; }

        string ErrorIdPrefix { get; }
    }
}
