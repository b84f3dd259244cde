namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// Milestones that fall together, drawn under one marker.
    /// </summary>
    public class MilestonesClusterVisual
    {
        public MilestonesClusterVisual()
        {
            Details = new MilestonesClusterDetailsVisual();
        }

        public ShapeVisual Marker { get; set; }

        public MilestonesClusterDetailsVisual Details { get; }
    }
}
