using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Core.Visuals;

namespace LORBEREL.Drivers.PptComApi.Renderers
{
    /// <summary>
    /// Draws a text visual as a new text box.
    /// </summary>
    public static class TextVisualRenderer
    {
        public static void Render(Slide slide, TextVisual visual)
        {
            var textBox = RenderingUtils.CreateTextBox(slide, visual);
            RenderingUtils.AdjustTextBoxProperties(slide, textBox, visual);
        }
    }
}
