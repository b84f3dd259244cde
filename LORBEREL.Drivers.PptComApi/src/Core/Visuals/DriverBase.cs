/*
 * Holds the TimelineVisual given at construction and walks it in Render, while a subclass supplies
 * the four draw methods, which receive each part as found, null included. Timeband must be set,
 * but a null ElapsedTimeGradient or TopScaleMarkings is skipped. Render keeps no state of its own,
 * so each call walks the same visual again.
 */
namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// Walks a whole timeline and hands each visual to the method for its kind: the timeband's
    /// parts first, then tasks, milestones, milestone clusters and connectors.
    /// </summary>
    public abstract class DriverBase
    {
        private readonly TimelineVisual _visual;

        protected DriverBase(TimelineVisual visual)
        {
            _visual = visual;
        }

        /// <summary>
        /// The call order is fixed; when each call adds a shape to a slide, later shapes sit above
        /// earlier ones, so connectors end up on top.
        /// </summary>
        public void Render()
        {
            RenderTimeband(_visual.Timeband);

            foreach (var task in _visual.Tasks)
            {
                // Marker first, so the percentage-complete shape is drawn over it.
                RenderShapeVisual(task.Marker);
                RenderShapeVisual(task.PercentageCompleteShapeElement);
                foreach (var slot in task.TextSlotManager)
                {
                    foreach (var element in slot.GetTaskElements())
                    {
                        RenderTextVisual(element.Visual);
                    }
                }
            }

            foreach (var milestone in _visual.Milestones)
            {
                // A milestone's texts come before its marker, while a cluster's marker comes
                // before its texts.
                RenderMilestoneDetails(milestone.Details);
                RenderShapeVisual(milestone.Marker);
            }

            foreach (var cluster in _visual.MilestonesClusters)
            {
                RenderShapeVisual(cluster.Marker);
                foreach (var details in cluster.Details.MilestonesList)
                {
                    RenderMilestoneDetails(details);
                }
            }

            foreach (var connector in _visual.Connectors)
            {
                RenderConnectorVisual(connector);
            }
        }

        protected abstract void RenderTextVisual(TextVisual visual);

        protected abstract void RenderShapeVisual(ShapeVisual visual);

        protected abstract void RenderConnectorVisual(ConnectorVisual visual);

        /// <summary>
        /// Only the timeband's scale segments reach this method; connectors go through
        /// RenderConnectorVisual.
        /// </summary>
        protected abstract void RenderLineVisual(LineVisual visual);

        private void RenderTimeband(TimebandVisual timeband)
        {
            RenderTextVisual(timeband.LeftEndCaps);
            RenderTextVisual(timeband.RightEndCaps);
            RenderShapeVisual(timeband.ScaleContainer);
            RenderShapeVisual(timeband.ElapsedTime);
            // The gradient belongs to the whole timeline, not the timeband, and is drawn right
            // after the elapsed time, so it sits just above it.
            if (_visual.ElapsedTimeGradient != null)
            {
                RenderShapeVisual(_visual.ElapsedTimeGradient);
            }
            RenderShapeVisual(timeband.TodayMarkerElement);
            RenderTextVisual(timeband.TodayTextElement);

            // Unlike Scales, which TimebandVisual's constructor creates, this list starts null and
            // may stay so.
            if (timeband.TopScaleMarkings != null)
            {
                foreach (var marking in timeband.TopScaleMarkings)
                {
                    RenderTextVisual(marking.Text);
                }
            }

            foreach (var scale in timeband.Scales)
            {
                foreach (var segment in scale)
                {
                    RenderTextVisual(segment.Text);
                    RenderLineVisual(segment.Separator);
                    RenderLineVisual(segment.MinorTickMarkAbove);
                    RenderLineVisual(segment.MinorTickMarkBelow);
                }
            }
        }

        private void RenderMilestoneDetails(MilestoneDetailsVisual details)
        {
            RenderTextVisual(details.TitleTextElement);
            RenderTextVisual(details.DateTextElement);
        }
    }
}
