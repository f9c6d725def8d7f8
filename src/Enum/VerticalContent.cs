namespace Valvovo.PosSmartDevice.Enum
{
    /// <summary>
    /// Sets vertical content placement, with Top as zero and so the default value.
    /// </summary>
    public enum VerticalContent
    {
        Top = 0,
        Bottom = 1,
        Center = 2,
        Stretch = 3,
    }
}
