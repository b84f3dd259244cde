// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The text of a shape as the older text frame sees it: only its action settings.
    /// </summary>
    public class TextRange
    {
        public TextRange()
        {
            ActionSettings = new ActionSettings();
        }

        public ActionSettings ActionSettings { get; }
    }
}
