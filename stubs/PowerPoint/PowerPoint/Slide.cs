// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// A slide: its shapes, its tags and its theme colours.
    /// </summary>
    public class Slide
    {
        public Slide()
        {
            Shapes = new Shapes();
            Tags = new Tags();
            ThemeColorScheme = new ThemeColorScheme();
        }

        public Shapes Shapes { get; }

        public Tags Tags { get; }

        public ThemeColorScheme ThemeColorScheme { get; }
    }
}
