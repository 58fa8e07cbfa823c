/*
 * Declares an internal GPO type enum with fixed flag-like values and an interface exposing machine
 * and user GPOs and types.
 */
namespace Obrotro.GroupPolicy.Schema.GpoDescriptors
{
    internal enum GpoType
    {
        File = 0x20,
        Stream = 0x60,
        LocalGpo = 0x30,
        DomainGpo = 0x10
    }

    public interface IDescriptor
    {
        object GetMachineGpo();
        object GetMachineType();
        object GetUserGpo();
        object GetUserType();
    }
}
