// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The paragraph settings of a text range.
    /// </summary>
    public class ParagraphFormat2
    {
        public ParagraphFormat2()
        {
            Bullet = new BulletFormat2();
        }

        public BulletFormat2 Bullet { get; }

        public MsoParagraphAlignment Alignment { get; set; }

        public float FirstLineIndent { get; set; }

        public float LeftIndent { get; set; }

        public float SpaceBefore { get; set; }

        public float SpaceAfter { get; set; }
    }
}
