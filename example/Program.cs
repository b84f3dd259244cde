/*
 * Builds a TimelineVisual by hand through small helpers, draws it onto a new slide with Driver and
 * prints every shape. It then changes some of the same visual objects, passes them with the same
 * slide to AdjustmentUtils and prints again. Last it stores a separately built TimelineDocument in
 * the slide's tags, lists those tags and reads two values from AppConfig.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Core;
using LORBEREL.Core.Visuals;
using LORBEREL.Drivers.PptComApi;
using Foundation;
using Color = LORBEREL.Common.Dom.Color;
using Size = LORBEREL.Common.Size;

namespace Example
{
    /// <summary>
    /// Draws a small timeline on a stand-in slide, updates it in place and saves its document into
    /// the slide's tags, printing the slide after each step.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // TimelineVisual creates its lists but not its Timeband, which DriverBase.Render reads
            // first.
            var timeline = new TimelineVisual { Timeband = new TimebandVisual() };
            var timeband = timeline.Timeband;
            timeband.LeftEndCaps = Text("LeftEndCaps", "2026", 20, 200, 40, 20);
            timeband.RightEndCaps = Text("RightEndCaps", "2027", 660, 200, 40, 20);
            // The container runs from 60 to 660, so the left end cap (20 to 60) and the right end
            // cap (660 to 700) meet its two ends.
            timeband.ScaleContainer = Shape("ScaleContainer", ShapeTypes.ItemPointer, 60, 200, 600, 20, Rgb(64, 64, 64));
            timeband.ElapsedTime = Shape("ElapsedTime", ShapeTypes.ItemElapsedTime, 60, 200, 250, 20, Rgb(255, 192, 0));
            // The elapsed time ends at 60 + 250 = 310, and the marker (302 + 16 / 2) and the today
            // text (290 + 40 / 2) are both centred on 310.
            timeband.TodayMarkerElement = Shape("TodayMarker", ShapeTypes.BadgeEvent, 302, 185, 16, 12, Rgb(192, 0, 0));
            timeband.TodayTextElement = Text("TodayText", "Today", 290, 165, 40, 18);
            var scale = new TimebandScaleVisual();
            string[] months = { "Q1", "Q2", "Q3" };
            for (int i = 0; i < months.Length; i++)
            {
                // Segments are 200 wide, with lefts at 60, 260 and 460. Each text centres on left
                // + 100, where the ticks sit, and each separator sits on the right edge, the last
                // one on the container's end at 660. Ticks run from 196 to the top at 200 and from
                // the bottom at 220 to 224.
                double left = 60 + i * 200;
                scale.Add(new TimebandScaleSegmentVisual
                {
                    Text = Text("Scale_" + months[i], months[i], left + 80, 201, 40, 18),
                    Separator = Line("Separator_" + months[i], left + 200, 200, left + 200, 220),
                    MinorTickMarkAbove = Line("TickAbove_" + months[i], left + 100, 196, left + 100, 200),
                    MinorTickMarkBelow = Line("TickBelow_" + months[i], left + 100, 220, left + 100, 224),
                });
            }
            // TopScaleMarkings and ElapsedTimeGradient stay null, which DriverBase skips.
            timeband.Scales.Add(scale);

            // Done bars are 200 × 0.6 = 120 wide for Design and 250 × 0.2 = 50 for Build.
            timeline.Tasks.Add(Task("Design", 60, 260, 200, 0.6));
            timeline.Tasks.Add(Task("Build", 300, 320, 250, 0.2));
            timeline.Milestones.Add(new MilestoneVisual
            {
                Marker = Shape("Milestone_Review", ShapeTypes.ItemMilestone, 400, 140, 14, 14, Rgb(0, 112, 192)),
                Details = Details("Review", "Jun 1", 420, 130),
            });
            var cluster = new MilestonesClusterVisual { Marker = Shape("Cluster_1", ShapeTypes.OccurrenceEvent, 560, 140, 14, 14, Rgb(112, 160, 48)) };
            cluster.Details.MilestonesList.Add(Details("Beta", "Sep 1", 580, 110));
            // Each entry has its title at its top and its date 16 lower: Beta at 110 and 126,
            // Launch at 140 and 156.
            cluster.Details.MilestonesList.Add(Details("Launch", "Sep 3", 580, 140));
            timeline.MilestonesClusters.Add(cluster);
            var connector = new ConnectorVisual { LineWeight = 2, LineType = LineType.Dash, Background = new SolidColorBrush { Color = Rgb(128, 128, 128) } };
            // The segments share (280, 270), so they join. The path starts at Design's right edge
            // at mid-height (60 + 200, 260 + 10) and ends at Build's mid-height, y 330.
            connector.Segments.Add(new Segment { Name = "Connector_1", Point1 = new Point { X = 260, Y = 270 }, Point2 = new Point { X = 280, Y = 270 }, LineType = LineType.Dash });
            connector.Segments.Add(new Segment { Name = "Connector_2", Point1 = new Point { X = 280, Y = 270 }, Point2 = new Point { X = 280, Y = 330 }, LineType = LineType.Dash });
            timeline.Connectors.Add(connector);

            var slide = new Slide();
            // The later AdjustmentUtils calls get this same slide and these same visual objects,
            // changed in place, not a new timeline.
            new Driver(timeline, slide).Render();
            Print("Drawn", slide);

            // Move and retitle the first task, move the today marker and hide the milestone.
            var task = timeline.Tasks[0];
            // Marker and done bar move together, from 260 to 300 and from 276 to 316, so the bar
            // stays on the marker's bottom edge.
            task.Marker.Position.Y += 40;
            task.PercentageCompleteShapeElement.Position.Y += 40;
            // The slot holds only the title element, so the first MoveNext lands on it; Current is
            // valid only after MoveNext.
            var title = task.TextSlotManager[0].GetTaskElements().GetEnumerator();
            title.MoveNext();
            title.Current.Visual.Text = "Design and review";
            title.Current.Visual.Position.Y += 40;
            // Both move by the same 50, so they stay centred on one x, now 360.
            timeband.TodayMarkerElement.Position.X += 50;
            timeband.TodayTextElement.Position.X += 50;
            // Hiding a milestone takes three settings: its marker and both of its texts.
            timeline.Milestones[0].Marker.Visibility = Visibility.Hidden;
            timeline.Milestones[0].Details.TitleTextElement.Visibility = Visibility.Hidden;
            timeline.Milestones[0].Details.DateTextElement.Visibility = Visibility.Hidden;

            // Adjusting follows the drawing order: timeband, tasks, milestones, cluster, then
            // connector; the timeband call takes the whole timeline.
            AdjustmentUtils.AdjustTimebandVisual(slide, timeline);
            foreach (var taskVisual in timeline.Tasks)
            {
                AdjustmentUtils.AdjustTaskVisual(slide, taskVisual);
            }
            foreach (var milestone in timeline.Milestones)
            {
                AdjustmentUtils.AdjustMilestoneVisual(slide, milestone);
            }
            AdjustmentUtils.AdjustMilestoneClusterVisual(slide, cluster);
            foreach (var segment in connector.Segments)
            {
                AdjustmentUtils.AdjustPptLineVisual(slide, connector, segment);
            }
            Print("Adjusted", slide);

            // The document is built apart from the visuals; only its titles, such as the new
            // "Design and review", echo their texts.
            var document = new TimelineDocument();
            document.Tasks.Add(new TimelineTask { Title = "Design and review", StartDate = new DateTime(2026, 1, 5), EndDate = new DateTime(2026, 4, 30) });
            document.Tasks.Add(new TimelineTask { Title = "Build", StartDate = new DateTime(2026, 4, 1), EndDate = new DateTime(2026, 9, 15) });
            document.Milestones.Add(new TimelineMilestone { Title = "Review", Date = new DateTime(2026, 6, 1) });
            document.Milestones.Add(new TimelineMilestone { Title = "Beta", Date = new DateTime(2026, 9, 1) });
            document.Milestones.Add(new TimelineMilestone { Title = "Launch", Date = new DateTime(2026, 9, 3) });
            PresentationDom.SaveDocumentToSlide(slide, document);
            Console.WriteLine("Saved into the slide's tags:");
            // PowerPoint's Tags collection counts from 1, hence the loop bounds.
            for (int i = 1; i <= slide.Tags.Count; i++)
            {
                Console.WriteLine("  {0}: {1} characters", slide.Tags.Name(i), slide.Tags.Value(i).Length);
            }

            // Defaults and Files are looked up with key values from the same config's Keys.
            var config = new AppConfig(new AppConfigKeys());
            Console.WriteLine("Default template category: {0}, template files: .{1}", config.Defaults[config.Keys.DefaultTemplateCategory], config.Files[config.Keys.CustomTemplateFileExtension]);
        }

        /// <summary>
        /// Lines report their line colour, text boxes their font colour and other shapes their
        /// fill; "0.#" shows at most one decimal, e.g. 302 as 302.
        /// </summary>
        private static void Print(string title, Slide slide)
        {
            Console.WriteLine("{0}: {1} shapes", title, slide.Shapes.Count);
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in slide.Shapes)
            {
                string kind;
                string colour;
                if (shape.Type == MsoShapeType.msoLine)
                {
                    kind = "line";
                    colour = "line " + Describe(shape.Line.ForeColor);
                }
                else if (shape.Type == MsoShapeType.msoTextBox)
                {
                    kind = "text box";
                    colour = "text " + Describe(shape.TextFrame2.TextRange.Font.Fill.ForeColor);
                }
                else
                {
                    kind = "autoshape";
                    colour = "fill " + Describe(shape.Fill.ForeColor);
                }
                Console.WriteLine("  {0,-22} {1,-9} left {2,5:0.#} top {3,5:0.#} width {4,5:0.#} height {5,5:0.#} visible {6,-5} {7,-24} {8}",
                    shape.Name, kind, shape.Left, shape.Top, shape.Width, shape.Height, shape.Visible == MsoTriState.msoTrue,
                    colour, shape.TextFrame2.TextRange.Text);
            }
        }

        private static string Describe(ColorFormat color)
        {
            if (color.ObjectThemeColor != MsoThemeColorIndex.msoNotThemeColor)
            {
                return "theme " + color.ObjectThemeColor;
            }
            // RGB keeps red in the low byte, as Color.RgbToInt builds it, so the bytes are read
            // low first: 0x00C0FF prints as #FFC000.
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.RGB & 0xFF, (color.RGB >> 8) & 0xFF, (color.RGB >> 16) & 0xFF);
        }

        /// <summary>
        /// The done bar lies on the marker's bottom 4 units (top + 16 to top + 20), with its width
        /// scaled by complete; the title is inset 4 at each side and 18 high.
        /// </summary>
        private static TaskVisual Task(string name, double left, double top, double width, double complete)
        {
            var task = new TaskVisual
            {
                Marker = Shape("Task_" + name, ShapeTypes.ItemTask, left, top, width, 20, Rgb(70, 130, 180)),
                PercentageCompleteShapeElement = Shape("Task_" + name + "_Done", ShapeTypes.HangingTask, left, top + 16, width * complete, 4, Rgb(20, 60, 100)),
            };
            task.TextSlotManager.Add(new TextSlot(new TaskElement { Visual = Text("Task_" + name + "_Title", name, left + 4, top + 1, width - 8, 18) }));
            return task;
        }

        private static MilestoneDetailsVisual Details(string title, string date, double left, double top)
        {
            return new MilestoneDetailsVisual
            {
                TitleTextElement = Text("Milestone_" + title + "_Title", title, left, top, 60, 16),
                DateTextElement = Text("Milestone_" + title + "_Date", date, left, top + 16, 60, 16),
            };
        }

        /// <summary>
        /// Show is Visible; the rest keep their defaults, such as FillType_None, no hyperlink and
        /// Left alignment.
        /// </summary>
        private static TextVisual Text(string name, string text, double left, double top, double width, double height)
        {
            return new TextVisual
            {
                Name = name,
                Text = text,
                Position = new Point { X = left, Y = top },
                Size = new Size { Width = width, Height = height },
                FontFamily = "Arial",
                FontSize = 10,
                ForegroundColor = Rgb(0, 0, 0),
                Visibility = Visibility.Show,
            };
        }

        /// <summary>
        /// Transform and ThreeDEffect stay None and BorderStyle stays null.
        /// </summary>
        private static ShapeVisual Shape(string name, ShapeTypes type, double left, double top, double width, double height, Color color)
        {
            return new ShapeVisual
            {
                Name = name,
                ShapeType = type,
                Position = new Point { X = left, Y = top },
                Size = new Size { Width = width, Height = height },
                Background = new SolidColorBrush { Color = color },
                Visibility = Visibility.Show,
            };
        }

        private static LineVisual Line(string name, double x1, double y1, double x2, double y2)
        {
            var start = new Point { X = x1, Y = y1 };
            // Position and StartPoint are the same Point object, so changing one's X or Y changes
            // the other.
            return new LineVisual { Name = name, Position = start, StartPoint = start, EndPoint = new Point { X = x2, Y = y2 }, Visibility = Visibility.Show };
        }

        private static Color Rgb(byte r, byte g, byte b)
        {
            return new Color { A = 255, R = r, G = g, B = b };
        }
    }
}
