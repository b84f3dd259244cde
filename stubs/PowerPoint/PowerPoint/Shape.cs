// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// A shape on a slide: an autoshape, a text box or a line, with its formats and tags.
    /// </summary>
    public class Shape
    {
        private readonly Shapes _shapes;

        internal Shape(Shapes shapes, MsoShapeType type, int adjustmentCount)
        {
            _shapes = shapes;
            Type = type;
            AutoShapeType = MsoAutoShapeType.msoShapeMixed;
            Visible = MsoTriState.msoTrue;
            Tags = new Tags();
            TextFrame2 = new TextFrame2();
            TextFrame = new TextFrame(TextFrame2);
            Fill = new FillFormat();
            Line = new LineFormat();
            Shadow = new ShadowFormat();
            ThreeD = new ThreeDFormat();
            Reflection = new ReflectionFormat();
            Adjustments = new Adjustments(adjustmentCount);
        }

        public string Name { get; set; }

        public MsoShapeType Type { get; }

        public MsoAutoShapeType AutoShapeType { get; internal set; }

        public MsoConnectorType ConnectorType { get; internal set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public float Rotation { get; set; }

        public MsoTriState Visible { get; set; }

        public MsoTriState HorizontalFlip { get; private set; }

        public MsoTriState VerticalFlip { get; private set; }

        public Tags Tags { get; }

        public TextFrame TextFrame { get; }

        public TextFrame2 TextFrame2 { get; }

        public FillFormat Fill { get; }

        public LineFormat Line { get; }

        public ShadowFormat Shadow { get; }

        public ThreeDFormat ThreeD { get; }

        public ReflectionFormat Reflection { get; }

        public Adjustments Adjustments { get; }

        public void Flip(MsoFlipCmd flipCmd)
        {
            if (flipCmd == MsoFlipCmd.msoFlipHorizontal)
            {
                HorizontalFlip = Toggle(HorizontalFlip);
            }
            else
            {
                VerticalFlip = Toggle(VerticalFlip);
            }
        }

        /// <summary>
        /// Every call sends the shape to the back whatever command is passed, unlike PowerPoint,
        /// which also brings a shape forward, to the front or backward when asked.
        /// </summary>
        public void ZOrder(MsoZOrderCmd zOrderCmd)
        {
            // Send to back is the only order command.
            _shapes.SendToBack(this);
        }

        private static MsoTriState Toggle(MsoTriState state)
        {
            return state == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
        }
    }
}
