/*
 * Renders a timeline visual onto one PowerPoint slide by overriding DriverBase's per-kind render
 * hooks. The slide is fixed at construction, and each hook forwards its visual to a static
 * renderer; connector and line visuals both go to ShapeVisualRenderer.Render.
 */
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Core.Visuals;
using LORBEREL.Drivers.PptComApi.Renderers;

namespace LORBEREL.Drivers.PptComApi
{
    public class Driver: DriverBase
    {
        private readonly  Slide _slide;  
        public Driver(TimelineVisual visual, Slide slide): base(visual)
        {
            _slide = slide;    
        }

        protected override void RenderTextVisual(TextVisual visual)
        {
            TextVisualRenderer.Render(_slide, visual);
        }

        protected override void RenderShapeVisual(ShapeVisual visual)
        {
            ShapeVisualRenderer.Render(_slide, visual);    
        }

        protected override void RenderConnectorVisual(ConnectorVisual visual)
        {
            ShapeVisualRenderer.Render(_slide, visual);
        }

        protected override void RenderLineVisual(LineVisual visual)
        {
            ShapeVisualRenderer.Render(_slide, visual);
        }
    }
}
