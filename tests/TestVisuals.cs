/*
 * Builds small, fully laid-out visual trees for the driver tests. The Rgb, Text, Shape and Line
 * helpers fill in fixed colours, fonts and default geometry, so each test only sets names and
 * positions. Timeline composes these helpers into one tree. Every element in that tree has a
 * distinct name, so a test can find each drawn shape by looking it up in Names.
 */
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Core;
using LORBEREL.Core.Visuals;
using Color = LORBEREL.Common.Dom.Color;
using Size = LORBEREL.Common.Size;

namespace Tests
{
    /// <summary>
    /// Builds laid-out visuals and small timelines for the tests.
    /// </summary>
    public static class TestVisuals
    {
        /// <summary>
        /// Alpha is fixed at 255, so every test colour is opaque.
        /// </summary>
        public static Color Rgb(byte r, byte g, byte b)
        {
            return new Color { A = 255, R = r, G = g, B = b };
        }

        /// <summary>
        /// Text, Shape and Line set Visibility to Show, while the connector itself carries no
        /// visibility or name.
        /// </summary>
        public static TextVisual Text(string name, string text, double left = 10, double top = 10, double width = 100, double height = 20)
        {
            return new TextVisual
            {
                Name = name,
                Text = text,
                Position = new Point { X = left, Y = top },
                Size = new Size { Width = width, Height = height },
                FontFamily = "Arial",
                FontSize = 10,
                ForegroundColor = Rgb(10, 20, 30),
                Visibility = Visibility.Show,
            };
        }

        public static ShapeVisual Shape(string name, ShapeTypes type, double left = 10, double top = 10, double width = 40, double height = 10)
        {
            return new ShapeVisual
            {
                Name = name,
                ShapeType = type,
                Position = new Point { X = left, Y = top },
                Size = new Size { Width = width, Height = height },
                Background = new SolidColorBrush { Color = Rgb(70, 130, 180) },
                Visibility = Visibility.Show,
            };
        }

        public static LineVisual Line(string name, double x, double y1, double y2)
        {
            // The same start point serves as both Position and StartPoint, so the line's position
            // is its upper end when y1 is less than y2.
            var start = new Point { X = x, Y = y1 };
            return new LineVisual { Name = name, Position = start, StartPoint = start, EndPoint = new Point { X = x, Y = y2 }, Visibility = Visibility.Show };
        }

        /// <summary>
        /// The connector is dashed and grey. Its names come only from its segments, which is why
        /// Names lists Connector_1 and Connector_2 rather than a connector name.
        /// </summary>
        public static ConnectorVisual Connector(double lineWeight, params Segment[] segments)
        {
            var connector = new ConnectorVisual { LineWeight = lineWeight, LineType = LineType.Dash, Background = new SolidColorBrush { Color = Rgb(128, 128, 128) } };
            connector.Segments.AddRange(segments);
            return connector;
        }

        public static Segment Segment(string name, double x1, double y1, double x2, double y2)
        {
            return new Segment { Name = name, Point1 = new Point { X = x1, Y = y1 }, Point2 = new Point { X = x2, Y = y2 }, LineType = LineType.Dash };
        }

        /// <summary>
        /// Both text names are built from the title with the _Title and _Date suffixes, and the
        /// date text is always "Jun 1".
        /// </summary>
        public static MilestoneDetailsVisual Details(string title)
        {
            return new MilestoneDetailsVisual { TitleTextElement = Text(title + "_Title", title), DateTextElement = Text(title + "_Date", "Jun 1") };
        }

        public static TaskVisual Task(string name, double top)
        {
            // The marker is 200 wide at x 50. The progress bar is half that width, 4 high, and
            // sits at top+16, along the bottom of the 20-high marker; for top 260 the bar is at
            // 276.
            var task = new TaskVisual
            {
                Marker = Shape(name, ShapeTypes.ItemTask, 50, top, 200, 20),
                PercentageCompleteShapeElement = Shape(name + "_Done", ShapeTypes.HangingTask, 50, top + 16, 100, 4),
            };
            // The title enters through the text slot manager as a TaskElement, inset to x 54 and
            // 190 wide so it stays inside the marker.
            task.TextSlotManager.Add(new TextSlot(new TaskElement { Visual = Text(name + "_Title", name, 54, top, 190, 18) }));
            return task;
        }

        /// <summary>
        /// A timeband with one scale of three segments, elapsed time and today marker; two tasks
        /// joined by a connector of two segments; a milestone; a cluster of two milestones. Its
        /// visuals are named as listed in Names.
        /// </summary>
        public static TimelineVisual Timeline()
        {
            // The timeband is created in the initializer because every later timeband property is
            // assigned through it.
            var timeline = new TimelineVisual { Timeband = new TimebandVisual() };
            var timeband = timeline.Timeband;
            timeband.LeftEndCaps = Text("LeftEndCaps", "2026");
            timeband.RightEndCaps = Text("RightEndCaps", "2027");
            // ScaleContainer and ElapsedTime share the origin (60, 200) and the height 20; the
            // elapsed part covers 250 of the 600 width.
            timeband.ScaleContainer = Shape("ScaleContainer", ShapeTypes.ItemPointer, 60, 200, 600, 20);
            timeband.ElapsedTime = Shape("ElapsedTime", ShapeTypes.ItemElapsedTime, 60, 200, 250, 20);
            timeband.TodayMarkerElement = Shape("TodayMarker", ShapeTypes.BadgeEvent, 300, 185, 16, 12);
            timeband.TodayTextElement = Text("TodayText", "Today");
            var scale = new TimebandScaleVisual();
            // All three segments share one geometry: a separator at x 100 spanning the bar's
            // height from 200 to 220, and ticks at x 50 just above and below the bar. The segments
            // differ only in their names.
            foreach (var quarter in new[] { "Q1", "Q2", "Q3" })
            {
                scale.Add(new TimebandScaleSegmentVisual
                {
                    Text = Text("Scale_" + quarter, quarter),
                    Separator = Line("Separator_" + quarter, 100, 200, 220),
                    MinorTickMarkAbove = Line("TickAbove_" + quarter, 50, 196, 200),
                    MinorTickMarkBelow = Line("TickBelow_" + quarter, 50, 220, 224),
                });
            }
            timeband.Scales.Add(scale);
            // The tasks sit 60 apart, with their markers spanning y 260–280 and 320–340.
            timeline.Tasks.Add(Task("Design", 260));
            timeline.Tasks.Add(Task("Build", 320));
            // The milestone and the cluster markers keep Shape's default geometry of 40 by 10 at
            // (10, 10).
            timeline.Milestones.Add(new MilestoneVisual { Marker = Shape("Review", ShapeTypes.ItemMilestone), Details = Details("Review") });
            var cluster = new MilestonesClusterVisual { Marker = Shape("Cluster", ShapeTypes.OccurrenceEvent) };
            cluster.Details.MilestonesList.Add(Details("Beta"));
            cluster.Details.MilestonesList.Add(Details("Launch"));
            timeline.MilestonesClusters.Add(cluster);
            // The first segment leaves the Design marker's right edge at its middle (50+200,
            // 260+10) and runs to x 280. The second segment drops from there to y 330, the middle
            // of the Build marker (320+10).
            timeline.Connectors.Add(Connector(2, Segment("Connector_1", 250, 270, 280, 270), Segment("Connector_2", 280, 270, 280, 330)));
            return timeline;
        }

        /// <summary>
        /// The names of Timeline()'s visuals, in the order the driver draws them.
        /// </summary>
        public static readonly string[] Names =
        {
            "LeftEndCaps", "RightEndCaps", "ScaleContainer", "ElapsedTime", "TodayMarker", "TodayText",
            "Scale_Q1", "Separator_Q1", "TickAbove_Q1", "TickBelow_Q1",
            "Scale_Q2", "Separator_Q2", "TickAbove_Q2", "TickBelow_Q2",
            "Scale_Q3", "Separator_Q3", "TickAbove_Q3", "TickBelow_Q3",
            "Design", "Design_Done", "Design_Title", "Build", "Build_Done", "Build_Title",
            "Review_Title", "Review_Date", "Review",
            "Cluster", "Beta_Title", "Beta_Date", "Launch_Title", "Launch_Date",
            "Connector_1", "Connector_2",
        };
    }
}
