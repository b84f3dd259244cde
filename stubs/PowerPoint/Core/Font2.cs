// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The font of a text range.
    /// </summary>
    public class Font2
    {
        public Font2()
        {
            Size = 18f;
            Fill = new FillFormat();
        }

        public string Name { get; set; }

        public float Size { get; set; }

        public MsoTriState Bold { get; set; }

        public MsoTriState Italic { get; set; }

        public MsoTextUnderlineType UnderlineStyle { get; set; }

        public float Spacing { get; set; }

        public FillFormat Fill { get; }
    }
}
