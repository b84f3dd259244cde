// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Stand-in for PowerPoint's PpMouseActivation, with the members the project uses.
    /// </summary>
    public enum PpMouseActivation
    {
        ppMouseClick
    }
}
