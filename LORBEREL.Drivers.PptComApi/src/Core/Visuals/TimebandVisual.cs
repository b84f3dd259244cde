using System.Collections.Generic;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// The laid-out timeband: end caps, scale container, elapsed time, today marker and scales.
    /// </summary>
    public class TimebandVisual
    {
        public TimebandVisual()
        {
            Scales = new List<TimebandScaleVisual>();
        }

        public TextVisual LeftEndCaps { get; set; }

        public TextVisual RightEndCaps { get; set; }

        public ShapeVisual ScaleContainer { get; set; }

        public ShapeVisual ElapsedTime { get; set; }

        public ShapeVisual TodayMarkerElement { get; set; }

        public TextVisual TodayTextElement { get; set; }

        public List<TimebandScaleMarkingVisual> TopScaleMarkings { get; set; }

        public List<TimebandScaleVisual> Scales { get; }
    }
}
