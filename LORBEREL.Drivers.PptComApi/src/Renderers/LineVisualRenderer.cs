using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Core.Visuals;

namespace LORBEREL.Drivers.PptComApi.Renderers
{
    /// <summary>
    /// Draws one segment of a connector as a new line.
    /// </summary>
    public static class LineVisualRenderer
    {
        public static void Render(Slide slide, ConnectorVisual connectorVisual, Segment segment)
        {
            var line = RenderingUtils.CreateLine(slide, segment);
            RenderingUtils.AdjustPptLineProperties(slide, line, connectorVisual, segment);
        }
    }
}
