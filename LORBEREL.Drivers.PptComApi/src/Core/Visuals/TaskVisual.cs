using System.Collections.Generic;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out task: its marker, its percentage-complete shape and its text slots.
    /// </summary>
    public class TaskVisual
    {
        public TaskVisual()
        {
            TextSlotManager = new List<TextSlot>();
        }

        public ShapeVisual Marker { get; set; }

        public ShapeVisual PercentageCompleteShapeElement { get; set; }

        public List<TextSlot> TextSlotManager { get; }
    }
}
