/*
 * Each overload passes its visual to a RenderingUtils create call, then passes the result, with
 * the slide and the visual, to the matching adjust call.
 */
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Core.Visuals;

namespace LORBEREL.Drivers.PptComApi.Renderers
{
    /// <summary>
    /// Draws shape, line and connector visuals as new shapes.
    /// </summary>
    public static class ShapeVisualRenderer
    {
        public static void Render(Slide slide, ShapeVisual visual)
        {
            var shape = RenderingUtils.CreatePptShape(slide, visual);
            RenderingUtils.AdjustPptShapeProperties(slide, shape, visual);
        }

        public static void Render(Slide slide, LineVisual visual)
        {
            var line = RenderingUtils.CreateLine(slide, visual);
            RenderingUtils.AdjustPptLineProperties(slide, line, visual);
        }

        /// <summary>
        /// A connector has no shape of its own: its segments are drawn one by one, in list order,
        /// and an empty Segments list draws nothing.
        /// </summary>
        public static void Render(Slide slide, ConnectorVisual visual)
        {
            foreach (var segment in visual.Segments)
            {
                LineVisualRenderer.Render(slide, visual, segment);
            }
        }
    }
}
