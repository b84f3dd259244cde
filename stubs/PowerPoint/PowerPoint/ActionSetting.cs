// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// What a mouse action on text does.
    /// </summary>
    public class ActionSetting
    {
        public ActionSetting()
        {
            Hyperlink = new Hyperlink();
        }

        public Hyperlink Hyperlink { get; }
    }
}
