namespace Obrotro.Console.Common
{
    //
    // Summary:
    //     Specifies which registry view to target on a 64-bit operating system.
    public enum RegistryView
    {
        //
        // Summary:
        //     Indicates the default registry view.
        Default = 0,
        //
        // Summary:
        //     Indicates a 64-bit view of the registry.
        Registry64 = 1,
        //
        // Summary:
        //     Indicates a 32-bit view of the registry.
        Registry32 = 2
    }
}
