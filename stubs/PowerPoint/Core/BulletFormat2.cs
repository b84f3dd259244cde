// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The bullet of a paragraph.
    /// </summary>
    public class BulletFormat2
    {
        public MsoBulletType Type { get; set; }
    }
}
