/*
 * Names data operation kinds numbered from zero, where Create is the default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum OperationType
    {
        Create = 0,
        Update = 1,
        Delete = 2,
        DeleteByParent = 3,
        Read = 4,
        ReadAll = 5,
    }
}
