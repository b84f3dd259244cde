// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The link an action setting follows.
    /// </summary>
    public class Hyperlink
    {
        public string Address { get; set; }

        public string SubAddress { get; set; }
    }
}
