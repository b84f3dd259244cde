/*
 * Only data that a driver reads to draw one shape; nothing here sets it, so Position, Size,
 * Background and BorderStyle start null, Transform and ThreeDEffect start at None, and Visibility
 * starts at Visible.
 */
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Common.Dom.Styles;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out shape, drawn as an autoshape.
    /// </summary>
    public class ShapeVisual : Visual
    {
        public ShapeTypes ShapeType { get; set; }

        public Point Position { get; set; }

        public Size Size { get; set; }

        public LayoutTransformTypes Transform { get; set; }

        public Visibility Visibility { get; set; }

        public Brush Background { get; set; }

        public ThreeDEffects ThreeDEffect { get; set; }

        public LineStyle BorderStyle { get; set; }
    }
}
