// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The reflection of a shape.
    /// </summary>
    public class ReflectionFormat
    {
        public MsoReflectionType Type { get; set; }
    }
}
