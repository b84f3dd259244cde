namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out milestone: its marker and its texts.
    /// </summary>
    public class MilestoneVisual
    {
        public ShapeVisual Marker { get; set; }

        public MilestoneDetailsVisual Details { get; set; }
    }
}
