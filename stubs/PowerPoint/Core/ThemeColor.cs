// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// One colour of a theme colour scheme, in OLE order.
    /// </summary>
    public class ThemeColor
    {
        public int RGB { get; set; }
    }
}
