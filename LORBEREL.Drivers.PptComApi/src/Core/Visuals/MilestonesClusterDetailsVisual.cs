using System.Collections.Generic;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// The texts of the milestones a cluster holds.
    /// </summary>
    public class MilestonesClusterDetailsVisual
    {
        public MilestonesClusterDetailsVisual()
        {
            MilestonesList = new List<MilestoneDetailsVisual>();
        }

        public List<MilestoneDetailsVisual> MilestonesList { get; }
    }
}
