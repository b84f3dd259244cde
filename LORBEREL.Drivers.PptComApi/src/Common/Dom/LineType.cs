namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// The dash style of a line. SolidLine is another name for Solid.
    /// </summary>
    public enum LineType
    {
        Solid,
        Dot,
        Dash,
        DashDot,
        LongDash,
        LongDashDot,
        LongDashDotDot,
        SolidLine = Solid
    }
}
