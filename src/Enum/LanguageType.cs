/*
 * Lists two languages, where Arabic is zero and so is the enum's default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum LanguageType
    {
        Arabic = 0,
        English = 1,
    }
}
