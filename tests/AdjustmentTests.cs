/*
 * Checks the adjust paths that bring shapes already on a slide back in line with their changed
 * visuals. Adjust turns a path name into one AdjustmentUtils call, on the first task, milestone or
 * cluster, or on every segment of the first connector. Most tests draw a whole timeline with
 * Driver first, change the visuals, adjust, and then compare the slide's shapes by name with those
 * taken before. The theory runs each path twice on an empty slide. This shows the first run draws
 * what is missing and the second finds those shapes again instead of adding more.
 */
using System.Linq;
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Core.Visuals;
using LORBEREL.Drivers.PptComApi;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;
using static Tests.TestVisuals;

namespace Tests
{
    public class AdjustmentTests
    {
        /// <summary>
        /// Any path not matched below, such as "connector", falls to the default branch.
        /// </summary>
        private static void Adjust(string path, Slide slide, TimelineVisual timeline)
        {
            switch (path)
            {
                case "timeband":
                    AdjustmentUtils.AdjustTimebandVisual(slide, timeline);
                    break;
                case "task":
                    AdjustmentUtils.AdjustTaskVisual(slide, timeline.Tasks[0]);
                    break;
                case "milestone":
                    AdjustmentUtils.AdjustMilestoneVisual(slide, timeline.Milestones[0]);
                    break;
                case "cluster":
                    AdjustmentUtils.AdjustMilestoneClusterVisual(slide, timeline.MilestonesClusters[0]);
                    break;
                default:
                    // Each segment is adjusted on its own but with the same connector, so a
                    // connector of two segments takes two calls.
                    foreach (var segment in timeline.Connectors[0].Segments)
                    {
                        AdjustmentUtils.AdjustPptLineVisual(slide, timeline.Connectors[0], segment);
                    }
                    break;
            }
        }

        [Fact]
        public void AdjustingADrawnTimelineChangesItsShapesInPlace()
        {
            var timeline = Timeline();
            var slide = new Slide();
            new Driver(timeline, slide).Render();
            // The list is copied before anything changes. Comparing it afterwards, ordered by name
            // so that z order does not matter, shows no shape was added, lost or renamed.
            var before = slide.Shapes.ToList();
            var task = timeline.Tasks[0];
            // Each change below is picked up by exactly one of the paths run in the loop.
            task.Marker.Position.Y = 300;
            task.Marker.Background = new SolidColorBrush { Color = Rgb(1, 2, 3) };
            task.TextSlotManager[0].GetTaskElements().First().Visual.Text = "Redesign";
            timeline.Milestones[0].Marker.Visibility = Visibility.Hidden;
            timeline.MilestonesClusters[0].Details.MilestonesList[1].TitleTextElement.Text = "Go live";
            timeline.Connectors[0].Segments[1].Point2.Y = 400;
            timeline.Timeband.ElapsedTime.Size.Width = 300;

            // "connector" matches no case, so it reaches the default branch and adjusts the
            // connector's segments.
            foreach (var path in new[] { "timeband", "task", "milestone", "cluster", "connector" })
            {
                Adjust(path, slide, timeline);
            }

            Assert.Equal(before.OrderBy(s => s.Name), slide.Shapes.OrderBy(s => s.Name));
            Assert.Equal(300f, slide.Shapes["Design"].Top);
            // Rgb(1, 2, 3) reads as 0x030201 because an OLE colour keeps red in its lowest byte: 1
            // + 2 × 256 + 3 × 65536.
            Assert.Equal(0x030201, slide.Shapes["Design"].Fill.ForeColor.RGB);
            Assert.Equal("Redesign", slide.Shapes["Design_Title"].TextFrame2.TextRange.Text);
            // A hidden milestone keeps its shape, which is only made invisible, so the
            // name-by-name comparison above still holds.
            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["Review"].Visible);
            Assert.Equal("Go live", slide.Shapes["Launch_Title"].TextFrame2.TextRange.Text);
            // DriverTests expects this segment to be drawn with top 270. A height of 130 is then
            // 400 − 270: the moved end goes down to 400 and the other end stays.
            Assert.Equal(130f, slide.Shapes["Connector_2"].Height);
            Assert.Equal(300f, slide.Shapes["ElapsedTime"].Width);
        }

        /// <summary>
        /// The counts are the shapes each path draws on an empty slide. The second Adjust must
        /// leave that same set in place, found again by name rather than drawn anew.
        /// </summary>
        [Theory]
        [InlineData("timeband", 18)]
        [InlineData("task", 3)]
        [InlineData("milestone", 3)]
        [InlineData("cluster", 5)]
        [InlineData("connector", 2)]
        public void EachAdjustPathDrawsMissingShapesAndReusesPresentOnes(string path, int count)
        {
            var timeline = Timeline();
            var slide = new Slide();

            Adjust(path, slide, timeline);
            var drawn = slide.Shapes.ToList();
            Adjust(path, slide, timeline);

            Assert.Equal(count, drawn.Count);
            // Names is the list of shape names the driver gives the test timeline. Every shape
            // drawn by a single path has to be one of them.
            Assert.All(drawn, s => Assert.Contains(s.Name, Names));
            Assert.Equal(drawn.OrderBy(s => s.Name), slide.Shapes.OrderBy(s => s.Name));
        }

        /// <summary>
        /// The expected flip depends only on the transform the visual asks for. The flipped
        /// argument instead decides whether the drawn marker is flipped by hand before adjusting,
        /// so two of the four cases check that a manual flip is undone.
        /// </summary>
        [Theory]
        [InlineData(false, LayoutTransformTypes.None, MsoTriState.msoTrue)]
        [InlineData(true, LayoutTransformTypes.None, MsoTriState.msoTrue)]
        [InlineData(false, LayoutTransformTypes.Flip_Vertival, MsoTriState.msoFalse)]
        [InlineData(true, LayoutTransformTypes.Flip_Vertival, MsoTriState.msoFalse)]
        public void TheTodayMarkerEndsInTheFlipItsVisualAsksFor(bool flipped, LayoutTransformTypes transform, MsoTriState expected)
        {
            var timeline = Timeline();
            timeline.Timeband.TodayMarkerElement.Transform = transform;
            var slide = new Slide();
            new Driver(timeline, slide).Render();
            var marker = slide.Shapes["TodayMarker"];
            Assert.Equal(expected, marker.VerticalFlip);
            // The marker is flipped only when its state differs from the one asked for. For
            // example, with no transform the marker is drawn flipped (msoTrue), so flipped = false
            // turns it back, and adjusting must flip it again.
            if ((marker.VerticalFlip == MsoTriState.msoTrue) != flipped)
            {
                marker.Flip(MsoFlipCmd.msoFlipVertical);
            }

            AdjustmentUtils.AdjustTodayMarkerVisuals(slide, timeline);

            Assert.Equal(expected, marker.VerticalFlip);
        }

        [Fact]
        public void AnOrphanedShapeLosesItsMarkAndNameSoItsVisualIsDrawnAnew()
        {
            var timeline = Timeline();
            var slide = new Slide();
            new Driver(timeline, slide).Render();
            var orphan = slide.Shapes["Design"];
            // A line added straight to the slide is not marked as a timeline shape. It also stays
            // on the slide as one extra shape in the count checked at the end.
            Assert.False(slide.Shapes.AddLine(0, 0, 1, 1).IsOtlShape());

            // The orphan loses its mark and is renamed with an "_ORIGINAL_NAME_Design" suffix.
            // That frees the name "Design", so AdjustTaskVisual finds no shape under it and draws
            // a fresh one.
            orphan.CorrectOtlOrphanedShape();
            AdjustmentUtils.AdjustTaskVisual(slide, timeline.Tasks[0]);

            Assert.False(orphan.IsOtlShape());
            Assert.EndsWith("_ORIGINAL_NAME_Design", orphan.Name);
            Assert.NotSame(orphan, slide.Shapes["Design"]);
            Assert.True(slide.Shapes["Design"].IsOtlShape());
            // Render draws Names.Length shapes. The two extra are the hand-drawn line and the new
            // task shape, while the renamed orphan stays on the slide.
            Assert.Equal(Names.Length + 2, slide.Shapes.Count);
        }
    }
}
