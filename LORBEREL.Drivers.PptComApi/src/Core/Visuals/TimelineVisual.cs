/*
 * The constructor creates the four lists empty, while Timeband and ElapsedTimeGradient start null;
 * DriverBase.Render reads Timeband before anything else and skips a null gradient.
 */
using System.Collections.Generic;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A whole laid-out timeline.
    /// </summary>
    public class TimelineVisual
    {
        public TimelineVisual()
        {
            Tasks = new List<TaskVisual>();
            Milestones = new List<MilestoneVisual>();
            MilestonesClusters = new List<MilestonesClusterVisual>();
            Connectors = new List<ConnectorVisual>();
        }

        public TimebandVisual Timeband { get; set; }

        /// <summary>
        /// Held here rather than on TimebandVisual, though it is drawn among the timeband's parts.
        /// </summary>
        public ShapeVisual ElapsedTimeGradient { get; set; }

        public List<TaskVisual> Tasks { get; }

        public List<MilestoneVisual> Milestones { get; }

        public List<MilestonesClusterVisual> MilestonesClusters { get; }

        public List<ConnectorVisual> Connectors { get; }
    }
}
