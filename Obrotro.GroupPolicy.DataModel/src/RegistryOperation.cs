/*
 * Internal lists of registry operations and value types; RegistryType runs None through Qword in
 * the order of the Win32 REG_ type constants, so the default values match.
 */
namespace Obrotro.GroupPolicy.DataModel
{
    internal enum RegistryOperation
    {
        SetValue,
        DeleteValue,
        DeleteValues,
        CreateKey,
        DeleteKey,
        DeleteTree,
        AppendList
    } ;

    internal enum RegistryType
    {
        None,
        String,
        ExpandString,
        Binary,
        Dword,
        DwordBigEndian,
        Link,
        MultiString,
        ResourceList,
        FullResourceDescriptor,
        ResourceRequirementsList,
        Qword
    } ;
}
