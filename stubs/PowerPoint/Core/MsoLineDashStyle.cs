// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Stand-in for PowerPoint's MsoLineDashStyle, with the members the project uses.
    /// </summary>
    public enum MsoLineDashStyle
    {
        msoLineSolid,
        msoLineSquareDot,
        msoLineRoundDot,
        msoLineDash,
        msoLineDashDot,
        msoLineLongDash,
        msoLineLongDashDot,
        msoLineLongDashDotDot,
        msoLineSysDash
    }
}
