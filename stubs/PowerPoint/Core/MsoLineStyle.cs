// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Stand-in for PowerPoint's MsoLineStyle, with the members the project uses.
    /// </summary>
    public enum MsoLineStyle
    {
        msoLineSingle
    }
}
