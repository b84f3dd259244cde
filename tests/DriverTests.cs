/*
 * Renders timeline visuals onto the stub slide and reads the resulting shapes back by name.
 * Visuals are drawn either whole through Driver or one at a time through ShapeVisualRenderer and
 * TextVisualRenderer. Each renderer takes the slide and a visual and adds shapes named after that
 * visual, so tests reach them through the Shapes name indexer, which throws for a missing name.
 * Colours are compared as OLE values, where red sits in the lowest byte. The last tests call the
 * PptUtils and extension conversions directly, including how they treat enum values outside their
 * defined range.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Core.Visuals;
using LORBEREL.Drivers.PptComApi;
using LORBEREL.Drivers.PptComApi.Renderers;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;
using static Tests.TestVisuals;

namespace Tests
{
    public class DriverTests
    {
        [Fact]
        public void DriverDrawsEveryVisualOfATimelineOnTheSlide()
        {
            var slide = new Slide();

            new Driver(Timeline(), slide).Render();

            // Connectors are sent to the back; everything else keeps the order it was drawn in.
            var names = slide.Shapes.Select(s => s.Name).ToArray();
            // The last two entries of Names are the connector segments, and they come first in
            // reverse. This fits each being sent to the back in turn, since Shapes.SendToBack
            // inserts at index 0, which leaves the one sent last in front of the list.
            Assert.Equal(new[] { "Connector_2", "Connector_1" }.Concat(Names.Take(Names.Length - 2)), names);
            Assert.All(slide.Shapes, s => Assert.True(s.IsOtlShape()));

            var task = slide.Shapes["Design"];
            Assert.Equal(MsoAutoShapeType.msoShapeRoundedRectangle, task.AutoShapeType);
            // The order is left, top, width, height, as the visual's position and size give them.
            Assert.Equal(new[] { 50f, 260f, 200f, 20f }, new[] { task.Left, task.Top, task.Width, task.Height });
            // Steel blue (70, 130, 180) in OLE order is 0xB48246, the red byte lowest.
            Assert.Equal(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(70, 130, 180)), task.Fill.ForeColor.RGB);
            var title = slide.Shapes["Design_Title"];
            Assert.Equal(MsoShapeType.msoTextBox, title.Type);
            Assert.Equal("Design", title.TextFrame2.TextRange.Text);
            Assert.Equal(MsoShapeType.msoLine, slide.Shapes["Separator_Q1"].Type);
            var segment = slide.Shapes["Connector_2"];
            // The order is left, top, height. The segment is 60 high from its top at 270, a height
            // that AdjustmentTests later stretches.
            Assert.Equal(new[] { 280f, 270f, 60f }, new[] { segment.Left, segment.Top, segment.Height });
            Assert.Equal(1.5f, segment.Line.Weight);
            Assert.Equal(MsoLineDashStyle.msoLineDash, segment.Line.DashStyle);
        }

        [Fact]
        public void DriverDrawsTheElapsedTimeGradientAndTopScaleMarkingsOnlyWhenSet()
        {
            var timeline = Timeline();
            // Both extras are left unset by Timeline(). Setting them here should add exactly two
            // shapes to the usual Names.Length.
            timeline.ElapsedTimeGradient = Shape("Gradient", ShapeTypes.ItemElapsedTime);
            timeline.Timeband.TopScaleMarkings = new List<TimebandScaleMarkingVisual> { new TimebandScaleMarkingVisual { Text = Text("Top", "2026") } };
            var slide = new Slide();

            new Driver(timeline, slide).Render();

            Assert.Equal(Names.Length + 2, slide.Shapes.Count);
            var names = slide.Shapes.Select(s => s.Name).ToList();
            // The gradient is drawn right after the elapsed-time shape, and the top scale markings
            // right after the today text. The adjacent indices check this.
            Assert.Equal(names.IndexOf("ElapsedTime") + 1, names.IndexOf("Gradient"));
            Assert.Equal(names.IndexOf("TodayText") + 1, names.IndexOf("Top"));
        }

        [Theory]
        [InlineData(ShapeTypes.Flag_1, 270f)]
        [InlineData(ShapeTypes.Flag_2, 90f)]
        public void FlagShapesAreTurnedWithTheirSizeSwappedAndPositionOffset(ShapeTypes type, float rotation)
        {
            var slide = new Slide();

            ShapeVisualRenderer.Render(slide, Shape("Flag", type, 100, 100, 10, 40));

            var flag = slide.Shapes["Flag"];
            Assert.Equal(rotation, flag.Rotation);
            Assert.Equal(new[] { 40f, 10f }, new[] { flag.Width, flag.Height });
            // Width and height are swapped, so the shape is moved by half their difference, (40 −
            // 10) / 2 = 15. That gives left 100 − 15 = 85 and top 100 + 15 = 115, which keeps the
            // centre at (105, 120), where a turned 40 × 10 box covers the original area.
            Assert.Equal(new[] { 85f, 115f }, new[] { flag.Left, flag.Top });
        }

        [Fact]
        public void HiddenShapesAndLinesAreOnlyMadeInvisible()
        {
            var slide = new Slide();
            var visual = Shape("Task", ShapeTypes.ItemTask, 10, 10, 40, 10);
            var line = Line("Tick", 5, 0, 10);
            ShapeVisualRenderer.Render(slide, visual);
            ShapeVisualRenderer.Render(slide, line);
            var shape = slide.Shapes["Task"];
            var rgb = shape.Fill.ForeColor.RGB;

            visual.Visibility = Visibility.Hidden;
            visual.Position.X = 300;
            visual.Size.Width = 90;
            visual.Background = new SolidColorBrush { Color = Rgb(1, 2, 3) };
            // The visual changes position, width and colour as well as visibility. The asserts
            // below show a hidden visual only makes its shape invisible and leaves the rest as
            // first drawn.
            RenderingUtils.AdjustPptShapeProperties(slide, shape, visual);
            line.Visibility = Visibility.Hidden;
            line.Position.X = 300;
            RenderingUtils.AdjustPptLineProperties(slide, slide.Shapes["Tick"], line);

            Assert.Equal(MsoTriState.msoFalse, shape.Visible);
            // Left 10 and width 40 are the values first drawn, not 300 and 90.
            Assert.Equal(new[] { 10f, 40f }, new[] { shape.Left, shape.Width });
            Assert.Equal(rgb, shape.Fill.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["Tick"].Visible);
            Assert.Equal(5f, slide.Shapes["Tick"].Left);
        }

        [Fact]
        public void AGradientBrushLeavesJustItsTwoStopsAndGoesToTheBack()
        {
            var slide = new Slide();
            ShapeVisualRenderer.Render(slide, Shape("Front", ShapeTypes.ItemTask));
            var visual = Shape("Gradient", ShapeTypes.ItemElapsedTime);
            var brush = new GradientColorBrush { GradientType = 2, RotateWithShape = true };
            // Stops are listed in the brush from position 0.2 to 0.9. The second one is 40 percent
            // transparent.
            brush.GradientStops.Add(new GradientStop { Color = Rgb(255, 0, 0), Position = 0.2 });
            var end = Rgb(0, 0, 255);
            end.Transparency = 40;
            brush.GradientStops.Add(new GradientStop { Color = end, Position = 0.9 });
            visual.Background = brush;

            ShapeVisualRenderer.Render(slide, visual);

            var fill = slide.Shapes["Gradient"].Fill;
            Assert.Equal(2, fill.GradientStops.Count);
            // The slide's gradient stops are read by 1-based index. Red (255, 0, 0) reads 0x0000FF
            // and blue reads 0xFF0000 in OLE order.
            Assert.Equal(new[] { 0x0000FF, 0xFF0000 }, new[] { fill.GradientStops[1].RGB, fill.GradientStops[2].RGB });
            Assert.Equal(new[] { 0.2f, 0.9f }, new[] { fill.GradientStops[1].Position, fill.GradientStops[2].Position });
            // Transparency 40 in the visual becomes 0.4: percent on one side, fraction on the
            // other.
            Assert.Equal(0.4f, fill.GradientStops[2].Transparency);
            Assert.Equal(2, fill.GradientVariant);
            Assert.Equal(MsoTriState.msoTrue, fill.RotateWithObject);
            // Gradient is rendered after Front yet ends first in the shape list, so it was sent to
            // the back.
            Assert.Equal("Gradient", slide.Shapes.First().Name);
        }

        [Fact]
        public void AThemeColourIsSetByItsIndexAndAnyOtherByRgb()
        {
            var slide = new Slide();
            // The slide's accent 2 is set to steel blue. The rendered shapes and text whose colour
            // is steel blue should then point at that theme slot rather than carry a plain RGB
            // value.
            slide.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent2).RGB = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(70, 130, 180));
            var themed = Shape("Themed", ShapeTypes.ItemTask);
            var plain = Shape("Plain", ShapeTypes.ItemTask);
            var colour = Rgb(1, 2, 3);
            colour.Transparency = 25;
            // Rgb(1, 2, 3) matches no theme colour, so it is set by RGB, and its transparency 25
            // is stored as 0.25.
            plain.Background = new SolidColorBrush { Color = colour };
            var text = Text("Text", "Hello");
            // The text's foreground is the same steel blue, so its font fill is expected to take
            // accent 2 as well.
            text.ForegroundColor = Rgb(70, 130, 180);

            ShapeVisualRenderer.Render(slide, themed);
            ShapeVisualRenderer.Render(slide, plain);
            TextVisualRenderer.Render(slide, text);

            Assert.Equal(MsoThemeColorIndex.msoThemeColorAccent2, slide.Shapes["Themed"].Fill.ForeColor.ObjectThemeColor);
            Assert.Equal(MsoThemeColorIndex.msoNotThemeColor, slide.Shapes["Plain"].Fill.ForeColor.ObjectThemeColor);
            Assert.Equal(0x030201, slide.Shapes["Plain"].Fill.ForeColor.RGB);
            Assert.Equal(0.25f, slide.Shapes["Plain"].Fill.Transparency);
            Assert.Equal(MsoThemeColorIndex.msoThemeColorAccent2, slide.Shapes["Text"].TextFrame2.TextRange.Font.Fill.ForeColor.ObjectThemeColor);
        }

        [Fact]
        public void ATextBoxTakesItsVisualsFontPaddingLinkWrapAndBackground()
        {
            var slide = new Slide();
            var styled = Text("Styled", "Open", 30, 40);
            styled.Padding = new Padding { Left = 1, Top = 2, Right = 3, Bottom = 4 };
            styled.IsBold = true;
            styled.IsUnderlined = true;
            styled.WrapText = true;
            styled.HorizontalContentAlignment = HorizontalAlignment.Center;
            // The link is read back through the older TextFrame's click action settings, not
            // through TextFrame2.
            styled.Hyperlink = new TextHyperlink { Address = "https://example.org", SubAddress = "part" };
            styled.BackgroundFill = DataObjects.FillType.FillType_Color;
            styled.Background = Rgb(1, 2, 3);
            var plain = Text("Plain", "Closed");
            plain.Visibility = Visibility.Hidden;

            TextVisualRenderer.Render(slide, styled);
            TextVisualRenderer.Render(slide, plain);

            var box = slide.Shapes["Styled"];
            // The values are left and top from the visual's position, then the four margins, which
            // equal the padding's Left, Top, Right and Bottom.
            Assert.Equal(new[] { 30f, 40f, 1f, 2f, 3f, 4f }, new[] { box.Left, box.Top, box.TextFrame2.MarginLeft, box.TextFrame2.MarginTop, box.TextFrame2.MarginRight, box.TextFrame2.MarginBottom });
            var font = box.TextFrame2.TextRange.Font;
            // Only bold and underline were set. Italic stays off, and underline becomes the
            // single-line style.
            Assert.Equal(new object[] { "Arial", 10f, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTextUnderlineType.msoUnderlineSingleLine }, new object[] { font.Name, font.Size, font.Bold, font.Italic, font.UnderlineStyle });
            // The font fill's fore and back colours both take the same value.
            Assert.Equal(new[] { 0x1E140A, 0x1E140A }, new[] { font.Fill.ForeColor.RGB, font.Fill.BackColor.RGB });
            Assert.Equal(new[] { "https://example.org", "part" }, new[] { box.TextFrame.TextRange.ActionSettings[PpMouseActivation.ppMouseClick].Hyperlink.Address, box.TextFrame.TextRange.ActionSettings[PpMouseActivation.ppMouseClick].Hyperlink.SubAddress });
            Assert.Equal(MsoTriState.msoTrue, box.TextFrame2.WordWrap);
            Assert.Equal(MsoParagraphAlignment.msoAlignCenter, box.TextFrame2.TextRange.ParagraphFormat.Alignment);
            // Without AutoSizeText set, the box keeps its size (no auto size), while WrapText
            // turns word wrap on.
            Assert.Equal(MsoAutoSize.msoAutoSizeNone, box.TextFrame2.AutoSize);
            // BackgroundFill set to a colour fills the box with Background in OLE order.
            Assert.Equal(0x030201, box.Fill.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoTrue, box.Visible);
            // A hidden text visual hides both the box's fill and the box itself.
            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["Plain"].Fill.Visible);
            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["Plain"].Visible);
        }

        [Fact]
        public void ThreeDEffectsAndShadowsFollowTheShapeKind()
        {
            var slide = new Slide();
            var task = Shape("Task", ShapeTypes.HistoryTask);
            // The history task asks for a visible shadow and gets its blur and offsets. The
            // pointer asks too but must come out with no shadow.
            task.Shadow.Visibility = Visibility.Visible;
            task.Shadow.BlurRadius = 3;
            task.Shadow.OffsetX = 2;
            task.Shadow.OffsetY = 4;
            var pointer = Shape("Pointer", ShapeTypes.ItemPointer);
            pointer.Shadow.Visibility = Visibility.Visible;
            ShapeVisualRenderer.Render(slide, task);
            ShapeVisualRenderer.Render(slide, pointer);
            Assert.Equal(new[] { 3f, 2f, 4f }, new[] { slide.Shapes["Task"].Shadow.Blur, slide.Shapes["Task"].Shadow.OffsetX, slide.Shapes["Task"].Shadow.OffsetY });
            Assert.Equal(MsoTriState.msoTrue, slide.Shapes["Task"].Shadow.Visible);
            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["Pointer"].Shadow.Visible);

            // Each kind gets a solid grey background and the 3D effect. The asserts then read how
            // each kind turns that into bevel, lighting, shadow, gradient or reflection.
            foreach (var type in new[] { ShapeTypes.ItemTask, ShapeTypes.ItemMilestone, ShapeTypes.ItemElapsedTime, ShapeTypes.WorkingPointer, ShapeTypes.HangingPointer })
            {
                var visual = Shape(type + "3D", type);
                visual.Background = new SolidColorBrush { Color = Rgb(100, 100, 100) };
                visual.ThreeDEffect = ThreeDEffects.Rendering3D;
                ShapeVisualRenderer.Render(slide, visual);
            }
            Assert.Equal(MsoLightRigType.msoLightRigBalanced, slide.Shapes["ItemTask3D"].ThreeD.PresetLighting);
            // Each kind takes its own bevel inset: 13 for tasks and working pointers, 6 for
            // milestones, 1 for elapsed time.
            Assert.Equal(new[] { 13f, 6f, 1f, 13f }, new[] { "ItemTask3D", "ItemMilestone3D", "ItemElapsedTime3D", "WorkingPointer3D" }.Select(n => slide.Shapes[n].ThreeD.BevelTopInset));
            Assert.Equal(0.5f, slide.Shapes["ItemMilestone3D"].Shadow.Transparency);
            var stops = slide.Shapes["WorkingPointer3D"].Fill.GradientStops;
            // The working pointer's gradient runs from the grey itself (0x646464) to the grey made
            // 0.5 darker by PptUtils.GetDarkerColor.
            Assert.Equal(new[] { 0x646464, ColorTranslator.ToOle(PptUtils.GetDarkerColor(System.Drawing.Color.FromArgb(100, 100, 100), 0.5f)) }, new[] { stops[1].RGB, stops[2].RGB });
            Assert.Equal(MsoReflectionType.msoReflectionType5, slide.Shapes["WorkingPointer3D"].Reflection.Type);
            Assert.Equal(2, slide.Shapes["HangingPointer3D"].Fill.GradientStops.Count);
            Assert.Equal(0x646464, slide.Shapes["HangingPointer3D"].Fill.GradientStops[1].RGB);

            // When the visual already has a gradient brush, the 3D hanging pointer starts from the
            // brush's first stop. So its first stop is 0x030201, not a solid background colour.
            var gradient = Shape("Gradient3D", ShapeTypes.HangingPointer);
            var brush = new GradientColorBrush();
            brush.GradientStops.Add(new GradientStop { Color = Rgb(1, 2, 3) });
            brush.GradientStops.Add(new GradientStop { Color = Rgb(4, 5, 6), Position = 1 });
            gradient.Background = brush;
            gradient.ThreeDEffect = ThreeDEffects.Rendering3D;
            ShapeVisualRenderer.Render(slide, gradient);
            Assert.Equal(0x030201, slide.Shapes["Gradient3D"].Fill.GradientStops[1].RGB);
        }

        [Theory]
        [InlineData(15, 0.30f)]
        [InlineData(25, 0.25f)]
        [InlineData(40, 0f)]
        public void SetAdjustmentsSnipsNarrowHistoryElapsedTimes(double width, float adjustment)
        {
            var slide = new Slide();

            ShapeVisualRenderer.Render(slide, Shape("Elapsed", ShapeTypes.HistoryElapsedTime, 0, 0, width, 10));
            ShapeVisualRenderer.Render(slide, Shape("Item", ShapeTypes.ItemElapsedTime, 0, 0, width, 10));

            // These are 1-based adjustment values of the autoshape, which the stub gives three
            // slots.
            Assert.Equal(adjustment, slide.Shapes["Elapsed"].Adjustments[2]);
            Assert.Equal(1f, slide.Shapes["Elapsed"].Adjustments[1]);
            // Only the history kind is snipped. The item elapsed time gets 100 in its first
            // adjustment.
            Assert.Equal(100f, slide.Shapes["Item"].Adjustments[1]);
        }

        [Fact]
        public void TextIsTightenedUntilItFitsItsWidthOrThePassesRunOut()
        {
            var slide = new Slide();
            // Each box holds the same ten letters in a different width: 46.5 is narrow enough to
            // need some tightening, and 10 is too narrow to fit at all.
            var fitting = Text("Fitting", "ABCDEFGHIJ", 0, 0, 46.5, 20);
            var tooWide = Text("TooWide", "ABCDEFGHIJ", 0, 40, 10, 20);
            var textToShape = Text("TextToShape", "ABCDEFGHIJ", 0, 80, 10, 20);
            textToShape.AutoSizeText = TextAutoSize.TextToShape;

            TextVisualRenderer.Render(slide, fitting);
            TextVisualRenderer.Render(slide, tooWide);
            TextVisualRenderer.Render(slide, textToShape);

            var range = slide.Shapes["Fitting"].TextFrame2.TextRange;
            // Spacing falls by 0.02 a pass, so a result between −0.17 and −0.15 means about eight
            // passes until the text, less 2 points, fits 46.5.
            Assert.InRange(range.Font.Spacing, -0.17f, -0.15f);
            Assert.True(range.BoundWidth - 2 <= 46.5);
            // Tightening changes only spacing; the box keeps its height of 20.
            Assert.Equal(20f, slide.Shapes["Fitting"].Height);
            // A 10 point font allows eleven passes of 0.02 each.
            Assert.InRange(slide.Shapes["TooWide"].TextFrame2.TextRange.Font.Spacing, -0.2201f, -0.2199f);
            // Text set to fit its shape skips tightening, keeping spacing 0 with no word wrap.
            Assert.Equal(0f, slide.Shapes["TextToShape"].TextFrame2.TextRange.Font.Spacing);
            Assert.Equal(MsoAutoSize.msoAutoSizeTextToFitShape, slide.Shapes["TextToShape"].TextFrame2.AutoSize);
            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["TextToShape"].TextFrame2.WordWrap);
        }

        [Fact]
        public void AConnectorAtTheThinWeightIsHiddenAndASolidSegmentIsDrawnWithASystemDash()
        {
            var slide = new Slide();
            var solid = Segment("Solid", 0, 0, 50, 0);
            solid.LineType = LineType.SolidLine;

            // Thin is the weight ConnectorThicknessToValue gives for ConnectorThickness.Thin. A
            // connector at that weight is drawn but hidden, with a black line.
            ShapeVisualRenderer.Render(slide, Connector(ExtensionMethods.ConnectorThicknessToValue(ConnectorThickness.Thin), Segment("Thin", 0, 0, 50, 0)));
            ShapeVisualRenderer.Render(slide, Connector(4, solid));

            Assert.Equal(MsoTriState.msoFalse, slide.Shapes["Thin"].Visible);
            Assert.Equal(0, slide.Shapes["Thin"].Line.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoTrue, slide.Shapes["Solid"].Visible);
            Assert.Equal(MsoLineDashStyle.msoLineSysDash, slide.Shapes["Solid"].Line.DashStyle);
            // A connector of weight 4 gives its segment a line of weight 3, drawn grey with the
            // system dash although the segment asks for a solid line.
            Assert.Equal(3f, slide.Shapes["Solid"].Line.Weight);
            Assert.Equal(0x808080, slide.Shapes["Solid"].Line.ForeColor.RGB);
        }

        [Fact]
        public void PptUtilsConvertsAndThrowsOnUndefinedValues()
        {
            // The two Visibility conversions differ on Auto: VisibilityToMsoTriState gives toggle
            // and ToMsoTriState gives false. For an undefined value they throw different exception
            // types.
            Assert.Equal(MsoTriState.msoTriStateToggle, PptUtils.VisibilityToMsoTriState(Visibility.Auto));
            Assert.Equal(MsoTriState.msoFalse, PptUtils.ToMsoTriState(Visibility.Auto));
            Assert.Equal(MsoTriState.msoTrue, Visibility.Show.ToMsoTriState());
            Assert.Throws<Exception>(() => PptUtils.VisibilityToMsoTriState((Visibility)9));
            Assert.Throws<ArgumentOutOfRangeException>(() => ((Visibility)9).ToMsoTriState());
            Assert.Equal(MsoParagraphAlignment.msoAlignRight, HorizontalAlignment.Right.ToMsoParagraphAlignment());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((HorizontalAlignment)9).ToMsoParagraphAlignment());
            Assert.Equal(HorizontalAlignment.Center, MsoParagraphAlignment.msoAlignCenter.ToHorizontalAlignment());
            // Unlike ToMsoParagraphAlignment, the reverse conversion does not throw on an
            // undefined value and falls back to Left.
            Assert.Equal(HorizontalAlignment.Left, ((MsoParagraphAlignment)9).ToHorizontalAlignment());
            Assert.Equal(MsoTextUnderlineType.msoUnderlineSingleLine, PptUtils.BoolToUnderline(true));
            Assert.Equal(MsoTriState.msoFalse, PptUtils.BoolToMsoTriState(false));

            var colour = System.Drawing.Color.FromArgb(100, 200, 0);
            // A negative factor scales each channel down, so 0.5 of (100, 200, 0) is (50, 100, 0).
            Assert.Equal(System.Drawing.Color.FromArgb(50, 100, 0).ToArgb(), PptUtils.GetDarkerColor(colour, -0.5f).ToArgb());
            // A positive factor moves each channel toward 255 by that fraction: 100 + 155 × 0.5 =
            // 177.5 becomes 178, 200 + 55 × 0.5 = 227.5 becomes 228, and 0 + 255 × 0.5 = 127.5
            // becomes 128.
            Assert.Equal(System.Drawing.Color.FromArgb(178, 228, 128).ToArgb(), PptUtils.GetDarkerColor(colour, 0.5f).ToArgb());

            var slide = new Slide();
            slide.Shapes.AddLine(0, 0, 1, 1).Name = "Line";
            Assert.Same(slide.Shapes["Line"], PptUtils.GetShapeByNameSafe(slide, "Line"));
            // The Shapes indexer throws for a missing name, but GetShapeByNameSafe gives null,
            // also for an empty name.
            Assert.Null(PptUtils.GetShapeByNameSafe(slide, "Missing"));
            Assert.Null(PptUtils.GetShapeByNameSafe(slide, ""));
        }

        [Fact]
        public void DashStylesMapBothWaysAndDeleteSafeIgnoresWhatItCannotDelete()
        {
            // Every DOM line type has to survive the trip to a PowerPoint dash style and back
            // unchanged.
            foreach (LineType type in Enum.GetValues(typeof(LineType)))
            {
                Assert.Equal(type, type.AsPPTLineType().AsDomLineType());
            }
            Assert.Equal(LineType.Dot, MsoLineDashStyle.msoLineRoundDot.AsDomLineType());
            // The reverse mapping is many to one. The round dot reads as Dot and the system dash
            // reads as Solid.
            Assert.Equal(LineType.Solid, MsoLineDashStyle.msoLineSysDash.AsDomLineType());

            var fill = new Slide().Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, 10, 10).Fill;
            fill.TwoColorGradient(MsoGradientStyle.msoGradientHorizontal, 1);
            // TwoColorGradient leaves two stops, and this inserts a third at index 2, so there are
            // three stops.
            fill.GradientStops.Insert(0x123456, 0.5f, 0, 2);
            fill.GradientStops.DeleteSafe(4);
            // With three 1-based stops, 4 and 0 are out of range, and DeleteSafe ignores both
            // without throwing.
            fill.GradientStops.DeleteSafe(0);
            Assert.Equal(3, fill.GradientStops.Count);
            fill.GradientStops.DeleteSafe(2);
            fill.GradientStops.DeleteSafe(1);
            // Deleting stop 2 brings the count to two, and the count stays at two after
            // DeleteSafe(1), so that delete is ignored too.
            Assert.Equal(2, fill.GradientStops.Count);
        }
    }
}
