/*
 * Brings the shapes on a PowerPoint slide in line with a timeline's visual model, creating any
 * that are missing. Each public entry point walks one visual (task, milestone, milestone cluster,
 * connector segment, timeband or today marker) and passes each part to a private helper. The
 * helper looks the part up by its Name with PptUtils.GetShapeByNameSafe. When a shape comes back,
 * the helper updates it through RenderingUtils; otherwise it draws the part through the matching
 * renderer. Shapes are matched only by name, so a part whose Name is null or empty is never found
 * and is drawn anew on every call.
 */
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Common;
using LORBEREL.Core.Visuals;

namespace LORBEREL.Drivers.PptComApi
{

    public class AdjustmentUtils
    {
        #region Public members

        /// <summary>
        /// Handles the marker and percentage-complete shapes first, then every text element of
        /// every slot in TextSlotManager, slot by slot. PowerPoint adds a new shape on top of the
        /// z-order, so when everything is created fresh the labels sit above the marker.
        /// </summary>
        public static void AdjustTaskVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, TaskVisual visual)
        {
            RenderOrAdjustShapeVisual(slide, visual.Marker);
            RenderOrAdjustShapeVisual(slide, visual.PercentageCompleteShapeElement);

            foreach (var slot in visual.TextSlotManager)
            {
                foreach (var textElement in slot.GetTaskElements())
                {
                    RenderOrAdjustTextVisual(slide, textElement.Visual);
                }
            }
        }

        /// <summary>
        /// Unlike the task case, the two text parts come before the marker shape, so when all three
        /// are new the marker is drawn above the title and date.
        /// </summary>
        public static void AdjustMilestoneVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, MilestoneVisual milestoneVisual)
        {
            RenderOrAdjustTextVisual(slide, milestoneVisual.Details.TitleTextElement);
            RenderOrAdjustTextVisual(slide, milestoneVisual.Details.DateTextElement);
            RenderOrAdjustShapeVisual(slide, milestoneVisual.Marker);
        }
        
        /// <summary>
        /// The cluster has one shared marker, and each entry in Details.MilestonesList adds its own
        /// title and date text, handled in list order; an empty list leaves only the marker.
        /// </summary>
        public static void AdjustMilestoneClusterVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, MilestonesClusterVisual visual)
        {
            RenderOrAdjustShapeVisual(slide, visual.Marker);            
            foreach (var milestoneDetailsVisual in visual.Details.MilestonesList )
            {
                RenderOrAdjustTextVisual(slide, milestoneDetailsVisual.TitleTextElement);
                RenderOrAdjustTextVisual(slide, milestoneDetailsVisual.DateTextElement);
            }
        }

        /// <summary>
        /// The slide shape is looked up by the segment's Name, not the connector's, so one
        /// connector can own several shapes and the caller must call this once per segment. Both
        /// branches receive the connector and the segment.
        /// </summary>
        public static void AdjustPptLineVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, ConnectorVisual connectorVisual, Segment segment)
        {            
            var shape = PptUtils.GetShapeByNameSafe(slide, segment.Name);
            if (shape != null)
            {               
                RenderingUtils.AdjustPptLineProperties(slide, shape, connectorVisual, segment);
            }
            else
            {
                Renderers.LineVisualRenderer.Render(slide, connectorVisual, segment);
            }
        }

        /// <summary>
        /// Order is end caps, scale container, elapsed-time and today-marker parts, then scale
        /// texts and lines, so newly created scale parts lie above the container and the today
        /// marker.
        /// </summary>
        public static void AdjustTimebandVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, TimelineVisual timelineVisual)
        {            
            var timebandVisual = timelineVisual.Timeband;

            RenderOrAdjustTextVisual(slide, timebandVisual.LeftEndCaps);
            RenderOrAdjustTextVisual(slide, timebandVisual.RightEndCaps);
            RenderOrAdjustShapeVisual(slide, timebandVisual.ScaleContainer);
            AdjustTodayMarkerVisuals(slide, timelineVisual);

            RenderOrAdjustScaleVisuals(slide, timebandVisual);
        }

        public static void RenderOrAdjustScaleVisuals(Microsoft.Office.Interop.PowerPoint.Slide slide, TimebandVisual timebandVisual)
        {
            AdjustTopScaleMarking(slide, timebandVisual);
            
            AdjustScaleInterval(slide, timebandVisual);
        }

        private static void AdjustTopScaleMarking(Microsoft.Office.Interop.PowerPoint.Slide slide, TimebandVisual timebandVisual)
        {
            // TopScaleMarkings may be null and is then skipped. Scales below is enumerated without
            // such a check, so the timeband must supply it, even if it is empty.
            if (timebandVisual.TopScaleMarkings != null)
            {
                foreach (var element in timebandVisual.TopScaleMarkings)
                {
                    RenderOrAdjustTextVisual(slide, element.Text);
                }
            }
        }

        private static void AdjustScaleInterval(Microsoft.Office.Interop.PowerPoint.Slide slide, TimebandVisual timebandVisual)
        {
            foreach (TimebandScaleVisual scaleVisual in timebandVisual.Scales)
            {
                // Each scale enumerates its segments; per segment the label comes before its
                // separator and the minor tick marks above and below it.
                foreach (TimebandScaleSegmentVisual segmentVisual in scaleVisual)
                {
                    RenderOrAdjustTextVisual(slide, segmentVisual.Text);
                    RenderOrAdjustLineVisual(slide, segmentVisual.Separator);
                    RenderOrAdjustLineVisual(slide, segmentVisual.MinorTickMarkAbove);
                    RenderOrAdjustLineVisual(slide, segmentVisual.MinorTickMarkBelow);
                }
            }
        }

        /// <summary>
        /// The elapsed-time bar and its optional gradient come before the marker and its label, so
        /// the latter end up above them when created.
        /// </summary>
        public static void AdjustTodayMarkerVisuals(Microsoft.Office.Interop.PowerPoint.Slide slide, TimelineVisual timelineVisual)
        {
            var timebandVisual = timelineVisual.Timeband;

            RenderOrAdjustShapeVisual(slide, timebandVisual.ElapsedTime); 
            AdjustElapsedTimeExtension(slide, timelineVisual);
            RenderOrAdjustTodayMarkerShape(slide, timebandVisual.TodayMarkerElement); 
            RenderOrAdjustTextVisual(slide, timebandVisual.TodayTextElement);
        }

        /// <summary>
        /// For a shape already on the slide, this first puts the shape into the vertically flipped
        /// state when it is not flipped, so RenderingUtils.FlipShape applies the Transform from a
        /// known start. The shape is then looked up again and adjusted. A missing shape skips the
        /// flip steps and is simply rendered.
        /// </summary>
        private static void RenderOrAdjustTodayMarkerShape(Microsoft.Office.Interop.PowerPoint.Slide slide, ShapeVisual shapeVisual)
        {            
            var shape = PptUtils.GetShapeByNameSafe(slide, shapeVisual.Name);
            if (shape != null)
            {
                if (shape.VerticalFlip == Microsoft.Office.Core.MsoTriState.msoFalse)
                {
                    shape.Flip(Microsoft.Office.Core.MsoFlipCmd.msoFlipVertical);
                }

                RenderingUtils.FlipShape(shape, shapeVisual.Transform);                
            }
            RenderOrAdjustShapeVisual(slide, shapeVisual);      
            
        }

        /// <summary>
        /// ElapsedTimeGradient is optional; when it is null nothing is drawn or changed, and any
        /// gradient shape already on the slide stays as it is.
        /// </summary>
        public static void AdjustElapsedTimeExtension(Microsoft.Office.Interop.PowerPoint.Slide slide, TimelineVisual timelineVisual)
        {
            if (timelineVisual.ElapsedTimeGradient!= null)
            {
                RenderOrAdjustShapeVisual(slide, timelineVisual.ElapsedTimeGradient);
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// An existing shape with this name is updated in place; a null or empty name, no match or
        /// a failed lookup leads to a new shape.
        /// </summary>
        private static void RenderOrAdjustShapeVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, ShapeVisual shapeVisual)
        {
            var shape = PptUtils.GetShapeByNameSafe(slide, shapeVisual.Name);
            if (shape != null)
                RenderingUtils.AdjustPptShapeProperties(slide, shape, shapeVisual);
            else
            {
                Renderers.ShapeVisualRenderer.Render(slide, shapeVisual);
            }
        }

        private static void RenderOrAdjustTextVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, TextVisual textVisual)
        {
            var shape = PptUtils.GetShapeByNameSafe(slide, textVisual.Name);

            if(shape != null)
                RenderingUtils.AdjustTextBoxProperties(slide, shape, textVisual);
            else
            {
                Renderers.TextVisualRenderer.Render(slide, textVisual);
            }            
        }

        /// <summary>
        /// A missing line is created through ShapeVisualRenderer, while an existing one is updated
        /// with the line overload of AdjustPptLineProperties.
        /// </summary>
        private static void RenderOrAdjustLineVisual(Microsoft.Office.Interop.PowerPoint.Slide slide, LineVisual lineVisual)
        {
            var shape = PptUtils.GetShapeByNameSafe(slide, lineVisual.Name);
            if (shape != null)
                RenderingUtils.AdjustPptLineProperties(slide, shape, lineVisual);
            else
            {
                Renderers.ShapeVisualRenderer.Render(slide, lineVisual);
            }
        }

        #endregion
    }
}
