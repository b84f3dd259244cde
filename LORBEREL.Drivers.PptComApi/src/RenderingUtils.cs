/*
 * Turns LORBEREL visuals (text, shapes, lines, connectors and segments) into PowerPoint shapes on
 * a slide through the Office COM interop. Create methods add a shape at the visual's position and
 * size and pass it through MarkAsOtlShape. The Adjust methods then apply visibility, size, fill,
 * 3D effect, shadow, border and finally position, and for flags the position depends on the size
 * already set. Colours go through PptThemeUtils and become a slide theme colour when one matches,
 * or a plain RGB value otherwise. The ShapeTypes value selects the auto shape, rotation,
 * adjustment handles, 3D preset and shadow, and several of those switches throw for types they do
 * not list.
 */
using System;
using System.Drawing;
using System.Linq;
using O = Microsoft.Office.Core;
using P = Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Common.Dom.Styles;
using DataObjects;
using Microsoft.Office.Core;
using LORBEREL.Core.Visuals;
using LORBEREL.Drivers.PptComApi.MelneRia;
using Color = LORBEREL.Common.Dom.Color;
using Brush = LORBEREL.Common.Dom.Brush;
using Point = LORBEREL.Core.Point;
using Size = LORBEREL.Common.Size;

namespace LORBEREL.Drivers.PptComApi
{
    /// <summary>
    /// Class that contains methods to render a specific shape with its visual properties.
    /// </summary>
    public static class RenderingUtils
    {
      
        #region Create
        /// <summary>
        /// Create a ppt textbox with default properties.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="textVisual">LORBEREL textVisual.</param>
        /// <returns>textbox ppt shape.</returns>
        public static P.Shape CreateTextBox(P.Slide slide, TextVisual textVisual)
        {
            // Width is rounded up to the next whole point while height is passed as given, the
            // same rule SetPptShapeSize applies later: a width of 80.3 becomes 81.
            P.Shape textBox = slide.Shapes.AddTextbox(O.MsoTextOrientation.msoTextOrientationHorizontal,
                (float)textVisual.Position.X, (float)textVisual.Position.Y, (float)Math.Ceiling(textVisual.Size.Width), (float)textVisual.Size.Height);

            textBox.Name = textVisual.Name;
            // All four inner margins start at zero. The visual's real padding is applied
            // afterwards by SetShapePadding through TextFrame2, so a text box that is created but
            // never adjusted has no inset.
            textBox.TextFrame.MarginBottom = 0;
            textBox.TextFrame.MarginLeft = 0;
            textBox.TextFrame.MarginRight = 0;
            textBox.TextFrame.MarginTop = 0;
            // Every shape built by the Create methods in this class passes through MarkAsOtlShape
            // before it is returned.
            textBox.MarkAsOtlShape();
            return textBox;
        }

        /// <summary>
        /// Create ppt shape with default properties.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="shapeVisual">LORBEREL ShapeVisual.</param>
        /// <returns>ppt shape.</returns>
        public static P.Shape CreatePptShape(P.Slide slide, ShapeVisual shapeVisual)
        {
            // NOTE: provisory get ppt auto shape type (depends on lorberel shapeType).
            var pptAutoShapeType = ToPptShapeByLorberelShapeType(shapeVisual.ShapeType);

            // The auto shape comes from ToPptShapeByLorberelShapeType, which throws for any
            // ShapeTypes value it does not map. An unmapped type therefore fails before anything
            // is added to the slide.
            P.Shape shape = slide.Shapes.AddShape(pptAutoShapeType, (float)shapeVisual.Position.X,
                (float)shapeVisual.Position.Y, (float)shapeVisual.Size.Width, (float)shapeVisual.Size.Height);

            // A bit of adjustment to do some translations and flips and not loose the rotation.
            if (shapeVisual.ShapeType == ShapeTypes.Flag_1)
            {
                // Flag_1 and Flag_2 both map to the flowchart merge shape, and rotating by 270 or
                // 90 degrees points them in opposite directions. PowerPoint rotates around the
                // centre, so AdjustPptShapePosition later shifts flags and SetPptShapeSize swaps
                // their width and height.
                shape.Rotation = 270;
            }
            if (shapeVisual.ShapeType == ShapeTypes.Flag_2)
            {
                shape.Rotation = 90;
            }
            if (shapeVisual.ShapeType == ShapeTypes.BadgeEvent)
            {
                // BadgeEvent maps to an isosceles triangle, and the vertical flip turns it upside
                // down before the visual's own transform is applied.
                shape.Flip(MsoFlipCmd.msoFlipVertical);
            }

            // The visual's transform runs after the type-specific flip, and each flip toggles the
            // shape. A BadgeEvent with Flip_Vertival is therefore flipped twice and ends upright.
            FlipShape(shape, shapeVisual.Transform);
            shape.Name = shapeVisual.Name;
            shape.MarkAsOtlShape();
            // Adjustment handles are set last, on the newly created shape, so the
            // HistoryElapsedTime width thresholds in SetAdjustments compare against the width
            // given at creation.
            SetAdjustments(shape, shapeVisual.ShapeType);

            return shape;
        }     
        #endregion

        #region Adjust
        /// <summary>
        /// Adjust ppt shape text visual properties (visual properties mapped from LORBEREL visual to ppt shape).
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="shape">ppt shape.</param>
        /// <param name="textVisual">LORBEREL shape.</param>
        public static void AdjustTextBoxProperties(P.Slide slide, P.Shape shape, TextVisual textVisual)
        {
            // Padding and font are set before SetTextProperties writes and measures the text, so
            // its bound width and height reflect these margins and font settings.
            SetShapePadding(shape, textVisual);
            SetShapeFont(shape, textVisual);
            SetShapeTextColor(slide, shape, textVisual.ForegroundColor);

            // Only a colour fill type gets a background. Other fill types leave the text box fill
            // as PowerPoint created it.
            if (textVisual.BackgroundFill == FillType.FillType_Color)
            {
                SetShapeBackgroundColor(slide, shape, textVisual.Background);
            }

            SetTextProperties(shape, textVisual);
            // Top and Left are rewritten after the text has been sized and auto-sized, so the
            // frame ends at the visual's position whatever resizing did to it.
            AdjustPptTextPosition(shape, textVisual.Position);
            shape.Visible = PptUtils.ToMsoTriState(textVisual.Visibility);
        }

        /// <summary>
        /// Move the position of text shape.
        /// </summary>
        /// <param name="shape">ppt shape.</param>
        /// <param name="position">LORBEREL position.</param>
        public static void AdjustPptTextPosition(P.Shape shape, LORBEREL.Core.Point position)
        {
            // Only Top and Left are set and width and height are untouched, so this serves any
            // shape whose size is already right, including lines.
            shape.Top = (float)position.Y;
            shape.Left = (float)position.X;
        }

        /// <summary>
        /// Move the position of a general shape. (for non fill shapes)
        /// Where shapeType differs translate in a different way.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="position"></param>
        /// <param name="shapeType"></param>
        public static void AdjustPptShapePosition(P.Shape shape, Point position, ShapeTypes shapeType)
        {
            // Flags are sized with width and height swapped and rotated about their centre, so
            // their Top and Left must be offset to place the rotated outline at the position.
            // Every other type is placed directly.
            switch (shapeType)
            {
                case ShapeTypes.Flag_1:
                    AdjustPptShapePositionForRightFlags(shape, position);
                    break;
                case ShapeTypes.Flag_2:
                    AdjustPptShapePositionForLeftFlags(shape, position);
                    break;
                default:
                    shape.Top = (float)position.Y;
                    shape.Left = (float)position.X;
                    break;
            }
            
        }

        /// <summary>
        /// Move the position of shape: to right flag.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="position"></param>
        public static void AdjustPptShapePositionForRightFlags(P.Shape shape, LORBEREL.Core.Point position)
        {
            // Worked example: a flag shape 40 wide and 20 high (a 20 by 40 visual after the swap)
            // gives vTranslateY = 20 - 10 = 10 and sTranslateX = 10 - 20 = -10. Position (100, 50)
            // becomes Left 90, Top 60 with centre (110, 70). After a 90 or 270 degree turn, the 20
            // by 40 outline spans 100..120 and 50..90, so its corner sits at (100, 50).
            float vTranslateY = (shape.Width / 2) - (shape.Height / 2);
            float sTranslateX = (shape.Height / 2) - (shape.Width / 2);

            shape.Top = (float)position.Y + vTranslateY;
            shape.Left = (float)position.X + sTranslateX;
        }

        /// <summary>
        /// Move the position of shape: to left flag.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="position"></param>
        public static void AdjustPptShapePositionForLeftFlags(P.Shape shape, LORBEREL.Core.Point position)
        {
            // These are the same offsets as the right-flag case. A turn of 90 or 270 degrees about
            // the centre gives the same bounding box, and only the direction the flag points
            // differs.
            float vTranslateY = (shape.Width / 2) - (shape.Height / 2);
            float sTranslateX = (shape.Height / 2) - (shape.Width / 2);

            shape.Top = (float)position.Y + vTranslateY;
            shape.Left = (float)position.X + sTranslateX;
        }

        /// <summary>
        /// Set the ppt shape size.
        /// </summary>
        /// <param name="shape">ppt shape.</param>
        /// <param name="size">size</param>
        /// <param name="needTranslate">do translate height-width?</param>
        public static void SetPptShapeSize(P.Shape shape, Size size, bool needTranslate = false)
        {
            // NOTE: we need translate width-height in shapetype flag_1 and flag_2.
            if (needTranslate)
            {
                // Swapped size for flags: a 10.2 by 25.5 visual gives width ceil(25.5) = 26 and
                // height ceil(10.2) = 11. After the 90 or 270 degree rotation it reads as 11 wide
                // and 26 high.
                shape.Width = (float)Math.Ceiling(size.Height);
                shape.Height = (float)Math.Ceiling(size.Width);
                return;
            }
            shape.Width = (float)Math.Ceiling(size.Width);
            // Without the swap only the width is rounded up: 80.3 by 14.6 becomes 81 by 14.6.
            shape.Height = (float)(size.Height);
        }

        /// <summary>
        /// Adjust ppt shape visual properties.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="shape">ppt shape.</param>
        /// <param name="shapeVisual">LORBEREL shape visual.</param>
        public static void AdjustPptShapeProperties(P.Slide slide, P.Shape shape, ShapeVisual shapeVisual)
        {
            // Any visibility other than Show only sets Visible to false. The shape keeps whatever
            // size, fill and position it had, and none of the steps below run.
            if (shapeVisual.Visibility != Visibility.Show)
            {
                shape.Visible = MsoTriState.msoFalse;
                return;
            }

            shape.Visible = MsoTriState.msoTrue;

            // Size must be set before AdjustPptShapePosition at the end, because the flag offsets
            // are computed from the shape's current Width and Height.
            SetPptShapeSize(shape, shapeVisual.Size, IsFlagShapeType(shapeVisual));
            // General settings first switch the outline and shadow off. The 3D, shadow and border
            // steps that follow may turn them back on.
            SetShapeGeneralSettings(shape, shapeVisual);
            SetShapeBackgroundColor(slide, shape, shapeVisual.Background);

            // Only Rendering3D adds a bevel. Set3DEffect throws for shape types it does not list,
            // and a background that is neither a gradient nor a solid brush fails the cast to
            // SolidColorBrush.
            if (shapeVisual.ThreeDEffect == ThreeDEffects.Rendering3D)
            {
                // The 3D path takes one colour; a gradient background gives the colour of its first stop.
                Set3DEffect(shape, shapeVisual, shapeVisual.ShapeType, shapeVisual.Background is GradientColorBrush gradientBrush ? gradientBrush.GradientStops[0].Color : (Color)(SolidColorBrush)shapeVisual.Background);
            }

            // Shadows run after the 3D step, so for task, milestone, event, flag and arrow types
            // the visual's shadow replaces the preset shadow written by Set3DEffect. Pointer and
            // elapsed-time types keep whatever the 3D step left.
            SetShadowSettings(shape, shapeVisual);

            // A null border style leaves the outline hidden, as SetShapeGeneralSettings set it.
            if (shapeVisual.BorderStyle != null)
            {
                SetShapeBorder(slide, shape, shapeVisual.BorderStyle);
            }

            AdjustPptShapePosition(shape, shapeVisual.Position, shapeVisual.ShapeType);
        }

        /// <summary>
        /// True for Flag_1 and Flag_2 only. The Flag_1_2 and Flag_2_2 variants are not rotated in
        /// CreatePptShape and are sized without the swap.
        /// </summary>
        private static bool IsFlagShapeType(ShapeVisual shapeVisual)
        {
            return shapeVisual.ShapeType == ShapeTypes.Flag_1 || shapeVisual.ShapeType == ShapeTypes.Flag_2;
        }

        /// <summary>
        /// Adjust ppt line visual properties.
        /// </summary>
        /// <param name="shape">ppt shape</param>
        /// <param name="lineVisual">lorberel line visual</param>
        public static void AdjustPptLineProperties(P.Slide slide, P.Shape shape, LineVisual lineVisual)
        {
            // A line that is not shown is hidden and left where it is. A shown line only has Top
            // and Left rewritten to the visual's position, and its length is kept.
            if (lineVisual.Visibility != Visibility.Show)
            {
                shape.Visible = MsoTriState.msoFalse;
                return;
            }

            AdjustPptTextPosition(shape, lineVisual.Position);
        }

        public static P.Shape CreateLine(P.Slide slide, Segment segment)
        {
            // Both named overloads delegate to the point-based CreateLine and then take the shape
            // name from the source object.
            P.Shape line = CreateLine(slide, segment.Point1, segment.Point2);
            
            line.Name = segment.Name;
            return line;
        }

        /// <summary>
        /// Create a ppt line shape (from LORBEREL LineVisual)
        /// </summary>
        /// <param name="slide">ppt slide</param>
        /// <param name="line">lorberel line visual.</param>
        /// <returns>ppt shape of line.</returns>
        public static P.Shape CreateLine(P.Slide slide, LineVisual line)
        {
            P.Shape newLine = CreateLine(slide, line.StartPoint, line.EndPoint);
            newLine.Name = line.Name;
            return newLine;
        }

        /// <summary>
        /// Create a ppt line shape basic.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        public static P.Shape CreateLine(P.Slide slide, Point startPoint, Point endPoint)
        {
            // AddLine takes begin and end coordinates in that order, so the line's direction
            // follows Point1 to Point2 or StartPoint to EndPoint.
            P.Shape newLine = slide.Shapes.AddLine((float)startPoint.X, (float)startPoint.Y,
                (float)endPoint.X, (float)endPoint.Y);

            newLine.MarkAsOtlShape();
            newLine.Line.BeginArrowheadStyle = O.MsoArrowheadStyle.msoArrowheadNone;
            newLine.Line.EndArrowheadStyle = O.MsoArrowheadStyle.msoArrowheadNone;
            newLine.Line.Visible = MsoTriState.msoTrue;
            newLine.Shadow.Visible = MsoTriState.msoFalse;

            return newLine;
        }

        /// <summary>
        /// Adjust ppt connector visual properties.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="shape">ppt shape.</param>
        /// <param name="connectorVisual">LORBEREL connector visual.</param>
        /// <param name="segment">LORBEREL segment.</param>
        public static void AdjustPptLineProperties(P.Slide slide, P.Shape shape, ConnectorVisual connectorVisual, Segment segment)
        {
            // The connector is shown only when its weight differs from the value of the Thin
            // thickness. A thin connector is hidden and nothing else is applied to it.
            shape.Visible = (connectorVisual.LineWeight != ExtensionMethods.ConnectorThicknessToValue(ConnectorThickness.Thin))
                ? MsoTriState.msoTrue : MsoTriState.msoFalse;

            // Visible is read back from the shape rather than recomputed, so the early return
            // follows exactly what was just written.
            if (shape.Visible == MsoTriState.msoFalse)
                return;

            // The line's bounding box comes from the segment. Colour, weight and dash style come
            // from the connector visual, whose background must be a solid brush for the cast to
            // succeed.
            AdjustPptLinePosition(slide, shape, segment);
            SetShapeLineColor(slide, shape, (Color)(SolidColorBrush)connectorVisual.Background);
            shape.Line.Weight = Utils.TransformPixelsToPoints(connectorVisual.LineWeight);
            shape.Line.DashStyle = connectorVisual.LineType.AsPPTLineType();

            // A segment whose LineType is SolidLine ends with the system dash style instead of the
            // style mapped from the visual just above. Any other segment keeps the mapped style
            // and gets shadow settings, which act only when the object is a ShapeVisual.
            if (segment.LineType == LORBEREL.Common.Dom.LineType.SolidLine)
            {
                shape.Line.DashStyle = O.MsoLineDashStyle.msoLineSysDash;
            }
            else
            {
                SetShadowSettings(shape, segment);
            }

            // Sending the connector to the back of the z-order keeps it beneath the shapes already
            // on the slide.
            shape.ZOrder(O.MsoZOrderCmd.msoSendToBack);
        }


        /// <summary>
        /// Adjust position of ppt line regarding segment visual properties.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <param name="shape">ppt shape.</param>
        /// <param name="segment">LORBEREL segment.</param>
        public static void AdjustPptLinePosition(P.Slide slide, P.Shape shape, Segment segment)
        {
            // Setting the top and left of shapeLine
            shape.Top = (float)Math.Min(segment.Point1.Y, segment.Point2.Y);
            // The box starts at the smaller coordinates, so a line works in either direction:
            // points (60, 40) and (10, 90) give Left 10 and Top 40.
            shape.Left = (float)Math.Min(segment.Point1.X, segment.Point2.X);

            // Update the height and width of shapeLine
            float height = (float)Math.Abs(segment.Point2.Y - segment.Point1.Y);
            // Spans of 1 point or less are not written, so a flat segment keeps the shape's
            // existing extent in that direction. For example, (10, 40) to (60, 40) sets only Width
            // = 50.
            if (height > 1)
            {
                shape.Height = height;
            }
            float width = (float)Math.Abs(segment.Point2.X - segment.Point1.X);
            if (width > 1)
            {
                shape.Width = width;
            }
        }

        /// <summary>
        /// Create a ppt elbow connector.
        /// </summary>
        /// <param name="slide">ppt slide.</param>
        /// <returns>ppt connector shape.</returns>
        public static P.Shape CreateElbowConnector(P.Slide slide)
        {
            // The elbow connector is placed at fixed coordinates and takes no geometry from any
            // visual here.
            P.Shape elbowConnector = slide.Shapes.AddConnector(O.MsoConnectorType.msoConnectorElbow, 20f, 20f, 100f, 40f);
            elbowConnector.MarkAsOtlShape();
            return elbowConnector;
        }

        public static P.Shape CreateStraightConnector(P.Slide slide)
        {
            P.Shape straightConnector = slide.Shapes.AddConnector(O.MsoConnectorType.msoConnectorStraight, 100f, 50f, 150f, 150f);
            straightConnector.MarkAsOtlShape();
            return straightConnector;
        }

        /// <summary>
        /// Unlike the elbow and straight connectors, the curved connector is placed at the begin
        /// and end coordinates the caller passes in.
        /// </summary>
        public static P.Shape CreateCurveConnector(P.Slide slide, float x1, float y1, float x2, float y2)
        {
            P.Shape curveConnector = slide.Shapes.AddConnector(O.MsoConnectorType.msoConnectorCurve, x1, y1, x2, y2);
            curveConnector.MarkAsOtlShape();
            return curveConnector;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Set ppt shape padding (for ppt text box  in ppt shape).
        /// </summary>
        /// <param name="shape">ppt shape.</param>
        /// <param name="textVisual">LORBEREL shape.</param>
        public static void SetShapePadding(P.Shape shape, LORBEREL.Core.Visuals.Visual textVisual)
        {
            // These TextFrame2 margins overwrite the zero margins that CreateTextBox set through
            // TextFrame.
            shape.TextFrame2.MarginBottom = textVisual.Padding.Bottom;
            shape.TextFrame2.MarginLeft = textVisual.Padding.Left;
            shape.TextFrame2.MarginRight = textVisual.Padding.Right;
            shape.TextFrame2.MarginTop = textVisual.Padding.Top;
        }

        /// <summary>
        /// Text is written and measured while the frame grows to fit it, and the visual's own
        /// auto-size mode is restored only at the end. This way the fitting step reads the text's
        /// real bounds rather than those of a clipped or shrunk frame.
        /// </summary>
        public static void SetTextProperties(P.Shape shape, TextVisual textVisual)
        {

            // The target mode is computed first but applied last. Until then the frame is kept in
            // shape-to-fit-text mode.
            O.MsoAutoSize shapeAutoSize = GetShapeAutoSize(textVisual);
            shape.TextFrame2.AutoSize = O.MsoAutoSize.msoAutoSizeShapeToFitText;

            if (textVisual.Hyperlink != null)
            {
                // Address and SubAddress both go to the mouse-click action of the text range.
                // Without a Hyperlink object, no action is touched.
                shape.TextFrame.TextRange.ActionSettings[P.PpMouseActivation.ppMouseClick].Hyperlink.Address = textVisual.Hyperlink.Address;
                shape.TextFrame.TextRange.ActionSettings[P.PpMouseActivation.ppMouseClick].Hyperlink.SubAddress = textVisual.Hyperlink.SubAddress;
            }

            if (textVisual.WrapText)
            {
                // With wrapping requested, word wrap stays on except when text is scaled to fit
                // the shape, where it is turned off. With wrapping not requested, it is always
                // off.
                shape.TextFrame2.WordWrap = (shapeAutoSize == O.MsoAutoSize.msoAutoSizeTextToFitShape) ? Microsoft.Office.Core.MsoTriState.msoFalse : Microsoft.Office.Core.MsoTriState.msoTrue;
            }
            else
            {
                shape.TextFrame2.WordWrap = O.MsoTriState.msoFalse;
            }

            shape.TextFrame2.TextRange.ParagraphFormat.Bullet.Type = O.MsoBulletType.msoBulletNone;
            // The horizontal anchor is cleared and the frame is centred vertically. Paragraph
            // alignment comes from the visual through PptUtils.
            shape.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
            shape.TextFrame.VerticalAnchor = MsoVerticalAnchor.msoAnchorMiddle;
            shape.TextFrame2.TextRange.ParagraphFormat.Alignment = PptUtils.ToMsoParagraphAlignment(textVisual.HorizontalContentAlignment);

            // Indents and paragraph spacing are zeroed so the measured bounds hold only the text
            // and the margins.
            shape.TextFrame2.TextRange.ParagraphFormat.FirstLineIndent = 0f;
            shape.TextFrame2.TextRange.ParagraphFormat.LeftIndent = 0f;
            shape.TextFrame2.TextRange.ParagraphFormat.SpaceBefore = 0f;
            shape.TextFrame2.TextRange.ParagraphFormat.SpaceAfter = 0f;
            // The text is written after all paragraph formatting, and the sizing and fitting steps
            // that follow depend on the laid-out text.
            shape.TextFrame2.TextRange.Text = textVisual.Text;

            // The visual's size is forced onto the frame, with the width rounded up, before
            // fitting. Auto-size is still shape-to-fit-text at this point.
            SetPptShapeSize(shape, textVisual.Size);

            // Adjust shape width when visible and the text is not fitted to the shape.
            if (textVisual.Visibility == Visibility.Show && shapeAutoSize != O.MsoAutoSize.msoAutoSizeTextToFitShape)
            {
                // With text-to-fit-shape, PowerPoint scales the text down itself once that mode is
                // restored below, so spacing is not tightened for it.
                AdjustWidthToFitHeight(shape, textVisual);
            }

            // Restoring the visual's mode: with None the frame keeps the size left by the steps
            // above, with ShapeToText it grows to the text, and with TextToShape the text is
            // scaled into it.
            shape.TextFrame2.AutoSize = shapeAutoSize;
        }

        /// <summary>
        /// Maps TextAutoSize to the Office auto-size mode. None and any unlisted value give no
        /// auto-size.
        /// </summary>
        private static O.MsoAutoSize GetShapeAutoSize(TextVisual textVisual)
        {
            switch (textVisual.AutoSizeText)
            {
                case TextAutoSize.ShapeToText:
                    return O.MsoAutoSize.msoAutoSizeShapeToFitText;
                case TextAutoSize.TextToShape:
                    return O.MsoAutoSize.msoAutoSizeTextToFitShape;
                case TextAutoSize.None:
                default:
                    return O.MsoAutoSize.msoAutoSizeNone;
            }
        }

        /// <summary>
        /// Tightens character spacing step by step until the text's bounds fit the visual's size.
        /// It keeps the last spacing that actually changed the bound width.
        /// </summary>
        private static void AdjustWidthToFitHeight(P.Shape shape, TextVisual textVisual)
        {
            const float SPACING_STEP = 0.02f;
            const int FONT_SIZE_STEP = 2;

            // fontSize serves only as a countdown that bounds the loop. A FontSize of 12 starts it
            // at 24, and steps of 2 allow at most 13 passes (24, 22 ... 0), so spacing can drop by
            // at most 13 × 0.02 = 0.26 below its start.
            int fontSize = textVisual.FontSize * 2;

            // The frame grows to fit the text, so BoundWidth and BoundHeight measure the text
            // rather than a clipped frame.
            shape.TextFrame2.AutoSize = O.MsoAutoSize.msoAutoSizeShapeToFitText;

            // The starting width and spacing are the fallback. If no step changes the bound width,
            // the original spacing is written back.
            float bestWidth = shape.TextFrame2.TextRange.BoundWidth;
            float currentSpacing = shape.TextFrame2.TextRange.Font.Spacing;
            float bestSpacing = currentSpacing;
            // Note: can happen that text height fits into textVisual.Size.Height, but text with maxed-out is more loose.
            while (IsShapeSizeIncompatible(shape, textVisual) && fontSize >= 0)
            {
                currentSpacing -= SPACING_STEP;
                fontSize -= FONT_SIZE_STEP;

                // NOTE: TextRange.Font.Spacing it's a float.
                shape.TextFrame2.TextRange.Font.Spacing = currentSpacing;

                // if the width is the same assume we can make it smaller!
                if (bestWidth.SafeEquals(shape.TextFrame2.TextRange.BoundWidth, 3))
                    continue;

                // A step counts only when the bound width differs from the best so far, as judged
                // by SafeEquals with argument 3. Only then is its spacing kept.
                bestSpacing = currentSpacing;
                bestWidth = shape.TextFrame2.TextRange.BoundWidth;
            }

            // The loop leaves the last tried spacing in place, so the best one is written back.
            // The height, grown by shape-to-fit-text, is then reset to the visual's height.
            shape.TextFrame2.TextRange.Font.Spacing = bestSpacing;
            shape.Height = (float)textVisual.Size.Height;

        }

        /// <summary>
        /// The size is incompatible when the text is more than 2 points wider than the visual or
        /// more than half the font size taller. Example: a 100 by 20 visual with FontSize 12.
        /// BoundWidth 101.5 passes and 102.5 fails. BoundHeight 26 passes because 6 is not greater
        /// than 6.0, and 26.5 fails.
        /// </summary>
        private static bool IsShapeSizeIncompatible(P.Shape shape, TextVisual textVisual)
        {
            return shape.TextFrame2.TextRange.BoundWidth - 2f > textVisual.Size.Width
                || (shape.TextFrame2.TextRange.BoundHeight - textVisual.Size.Height > (textVisual.FontSize / 2.0));
        }

        /// <summary>
        /// Set general settings of ppt shape (fill visible, no shadow, no line).
        /// </summary>
        /// <param name="shape">ppt shape.</param>
        /// <param name="visual">lorberel shape.</param>
        public static void SetShapeGeneralSettings(P.Shape shape, LORBEREL.Core.Visuals.Visual visual)
        {
            // Fill on, shadow and outline off gives a neutral start that the 3D, shadow and border
            // steps may override.
            shape.Fill.Visible = O.MsoTriState.msoTrue;
            shape.Shadow.Visible = O.MsoTriState.msoFalse;
            shape.Line.Visible = O.MsoTriState.msoFalse;
        }

        /// <summary>
        /// Set ppt Font of ppt shape
        /// </summary>
        /// <param name="shape">ppt shape.</param>
        /// <param name="textVisual">lorberel shape.</param>
        public static void SetShapeFont(P.Shape shape, TextVisual textVisual)
        {
            // Name, size, bold, italic and underline are set on the whole text range. The Office
            // tri-state and underline values come from PptUtils.
            O.Font2 shapeFont = shape.TextFrame2.TextRange.Font;
            shapeFont.Name = textVisual.FontFamily;
            shapeFont.Size = textVisual.FontSize;
            shapeFont.Bold = PptUtils.BoolToMsoTriState(textVisual.IsBold);
            shapeFont.Italic = PptUtils.BoolToMsoTriState(textVisual.IsItalic);
            shapeFont.UnderlineStyle = PptUtils.BoolToUnderline(textVisual.IsUnderlined);
        }

        /// <summary>
        /// The text colour is matched against the slide theme, and both the Drawing colour and the
        /// theme index go to the SetTextColor extension.
        /// </summary>
        public static void SetShapeTextColor(P.Slide slide, P.Shape shape, Color color)
        {
            System.Drawing.Color shapeColor = TransformLORBERELColorToDrawingColor(color);
            O.MsoThemeColorIndex themeColor = PptThemeUtils.GetObjectThemeColorIndex(slide, shapeColor.ToArgb());

            shape.SetTextColor(shapeColor, themeColor);
        }

        /// <summary>
        /// A theme colour is used when the slide theme has a matching ARGB value, so the fill
        /// follows the theme. Otherwise the colour is written as an OLE RGB value. Transparency is
        /// divided by 100, so 25 becomes 0.25.
        /// </summary>
        public static void SetShapeBackgroundColor(P.Slide slide, P.Shape shape, Color color)
        {
            System.Drawing.Color shapeColor = TransformLORBERELColorToDrawingColor(color);
            shape.Fill.Solid();

            O.MsoThemeColorIndex themeColor = PptThemeUtils.GetObjectThemeColorIndex(slide, shapeColor.ToArgb());
            if (themeColor != MsoThemeColorIndex.msoNotThemeColor)
            {
                shape.Fill.ForeColor.ObjectThemeColor = themeColor;
            }
            else
            {
                shape.Fill.ForeColor.RGB = ColorTranslator.ToOle(shapeColor);
            }

            shape.Fill.Transparency = (float)color.Transparency / 100;
        }

        /// <summary>
        /// A solid brush is handled like the Color overload and a gradient brush becomes a two-stop
        /// gradient. Any other brush leaves the fill unchanged.
        /// </summary>
        public static void SetShapeBackgroundColor(P.Slide slide, P.Shape shape, Brush brush)
        {
            if (brush is SolidColorBrush)
            {
                Color lorberelColor = (Color)((SolidColorBrush)brush);
                System.Drawing.Color shapeColor = TransformLORBERELColorToDrawingColor(lorberelColor);
                shape.Fill.Solid();

                O.MsoThemeColorIndex themeColor = PptThemeUtils.GetObjectThemeColorIndex(slide, shapeColor.ToArgb());
                if (themeColor != MsoThemeColorIndex.msoNotThemeColor)
                {
                    shape.Fill.ForeColor.ObjectThemeColor = themeColor;
                }
                else
                {
                    shape.Fill.ForeColor.RGB = ColorTranslator.ToOle(shapeColor);
                }

                shape.Fill.Transparency = (float)lorberelColor.Transparency / 100;
            }
            else if (brush is GradientColorBrush)
            {
                GradientColorBrush gradientBrush = (GradientColorBrush)brush;
                // TwoColorGradient creates two default stops. The brush's first two stops are
                // inserted at indexes 1 and 2, which pushes the defaults to 3 and 4, and deleting
                // index 3 twice removes both. Only the first two stops of the brush are read.
                shape.Fill.TwoColorGradient(O.MsoGradientStyle.msoGradientHorizontal, (int)gradientBrush.GradientType);
                shape.Fill.RotateWithObject = gradientBrush.RotateWithShape ? O.MsoTriState.msoTrue : O.MsoTriState.msoFalse;
                shape.Fill.Visible = O.MsoTriState.msoTrue;
                shape.Fill.GradientStops.Insert(gradientBrush.GradientStops[0].Color.RgbToInt(), (float)gradientBrush.GradientStops[0].Position, (float)gradientBrush.GradientStops[0].Color.Transparency / 100, 1);
                shape.Fill.GradientStops.Insert(gradientBrush.GradientStops[1].Color.RgbToInt(), (float)gradientBrush.GradientStops[1].Position, (float)gradientBrush.GradientStops[1].Color.Transparency / 100, 2);
                shape.Fill.GradientStops.Delete(3);
                shape.Fill.GradientStops.Delete(3);
                shape.Line.Visible = O.MsoTriState.msoFalse;
                // A gradient-filled shape loses its outline and is sent to the back of the slide's
                // z-order.
                shape.ZOrder(MsoZOrderCmd.msoSendToBack);
            }
        }

        /// <summary>
        /// Uses the same theme-or-RGB choice as the fill, applied to the outline colour.
        /// Transparency is divided by 100 in the same way.
        /// </summary>
        public static void SetShapeLineColor(P.Slide slide, P.Shape shape, Color color)
        {
            System.Drawing.Color shapeColor = TransformLORBERELColorToDrawingColor(color);

            O.MsoThemeColorIndex themeColor = PptThemeUtils.GetObjectThemeColorIndex(slide, shapeColor.ToArgb());
            if (themeColor != MsoThemeColorIndex.msoNotThemeColor)
            {
                shape.Line.ForeColor.ObjectThemeColor = themeColor;
            }
            else
            {
                shape.Line.ForeColor.RGB = ColorTranslator.ToOle(shapeColor);
            }
            shape.Line.Transparency = (float)color.Transparency / 100;
        }

        public static void SetShapeBorder(P.Slide slide, P.Shape taskShape, LineStyle lineStyle)
        {
            if (lineStyle.LineWeight.Equals(0))
            {
                return;
            }
            // The border is a single line with the dash style mapped from LineType and the weight
            // converted from pixels to points. Its colour needs LineColor to be a solid brush for
            // the cast to succeed.
            P.LineFormat lineFormat = taskShape.Line;
            lineFormat.Style = MsoLineStyle.msoLineSingle;
            lineFormat.DashStyle = lineStyle.LineType.AsPPTLineType();
            lineFormat.Weight = Utils.TransformPixelsToPoints(lineStyle.LineWeight);
            lineFormat.Visible = MsoTriState.msoTrue;
            SetShapeLineColor(slide, taskShape, (Color)(SolidColorBrush)lineStyle.LineColor);
        }

        /// <summary>
        /// Only the two flip transforms act. Every other LayoutTransformTypes value leaves the
        /// shape as it is.
        /// </summary>
        public static void FlipShape(P.Shape shape, LayoutTransformTypes transform)
        {
            switch (transform)
            {
                case LayoutTransformTypes.Flip_Horizontal:
                    shape.Flip(O.MsoFlipCmd.msoFlipHorizontal);
                    break;
                case LayoutTransformTypes.Flip_Vertival:
                    shape.Flip(O.MsoFlipCmd.msoFlipVertical);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Picks a bevel preset by shape type. Pointers get a gradient timeband look built from the
        /// colour, and tasks and decorations get a soft bevel with a surrounding shadow.
        /// Milestones, events, flags and arrows get a smaller bevel, and elapsed-time shapes a deep
        /// one. Any other type throws.
        /// </summary>
        public static void Set3DEffect(P.Shape shape, LORBEREL.Core.Visuals.Visual visual, ShapeTypes shapeType, Color color)
        {
            switch (shapeType)
            {
                case ShapeTypes.HangingPointer:
                case ShapeTypes.HistoryPointer:
                case ShapeTypes.ItemPointer:
                case ShapeTypes.ItemPointerXSpan:
                case ShapeTypes.WorkingPointer:
                case ShapeTypes.AlarmPointer:
                    Set3DEffectToTimeband(shape, shapeType, color);
                    break;
                case ShapeTypes.HangingTask:
                case ShapeTypes.HistoryTask:
                case ShapeTypes.ItemTask:
                case ShapeTypes.ItemTaskXSpan:
                case ShapeTypes.WorkingTask:
                case ShapeTypes.Arrows_PrecedenceUp:
                case ShapeTypes.Decoration1:
                case ShapeTypes.Decoration2:
                case ShapeTypes.Decoration3:
                    Set3DEffectToTask(shape);
                    break;
                case ShapeTypes.AlarmMilestone:
                case ShapeTypes.ItemMilestoneXSpan:
                case ShapeTypes.AlarmEvent:
                case ShapeTypes.BadgeEvent:
                case ShapeTypes.Flag_1:
                case ShapeTypes.Flag_2:
                case ShapeTypes.Flag_1_2:
                case ShapeTypes.Flag_2_2:
                case ShapeTypes.HangingMilestone:
                case ShapeTypes.HistoryMilestone:
                case ShapeTypes.ItemMilestone:
                case ShapeTypes.Lozenge:
                case ShapeTypes.Occurrence:
                case ShapeTypes.OccurrenceEvent:
                case ShapeTypes.OccurrenceNoDate:
                case ShapeTypes.WarningEvent:
                case ShapeTypes.WorkingMilestone:
                case ShapeTypes.Arrows_PrecedenceDown:
                case ShapeTypes.Arrow_PartDown:
                case ShapeTypes.Arrow_PartUp:
                    Set3DEffectToMilestone(shape);
                    break;
                case ShapeTypes.WorkingElapsedTime:
                case ShapeTypes.HistoryElapsedTime:
                case ShapeTypes.HangingElapsedTime:
                case ShapeTypes.ItemElapsedTime:
                case ShapeTypes.ItemElapsedTimeXSpan:
                    Set3DEffectToElapsedTime(shape, shapeType, color);
                    break;
                default:
                    throw new Exception("3DEffect shapeType");
            }
        }

        
        /// <summary>
        /// Task preset: bevel inset 13 and depth 1, lit at 145 degrees, with the outline hidden.
        /// The half-transparent, full-size shadow has zero offset, so it shows as a blur of 5 all
        /// round.
        /// </summary>
        private static void Set3DEffectToTask(P.Shape shape)
        {
            shape.ThreeD.BevelTopType = O.MsoBevelType.msoBevelCircle;
            shape.ThreeD.PresetLighting = O.MsoLightRigType.msoLightRigBalanced;
            shape.ThreeD.BevelTopInset = 13;
            shape.ThreeD.BevelTopDepth = 1f;
            shape.ThreeD.LightAngle = 145;
            shape.Line.Visible = MsoTriState.msoFalse;
            shape.Shadow.Visible = MsoTriState.msoTrue;
            shape.Shadow.Transparency = 0.5f;
            shape.Shadow.Blur = 5f;
            shape.Shadow.Size = 100f;
            shape.Shadow.OffsetX = 0f;
            shape.Shadow.OffsetY = 0f;
            shape.Shadow.Obscured = MsoTriState.msoTrue;
            shape.Shadow.RotateWithShape = MsoTriState.msoTrue;
        }

        /// <summary>
        /// Milestone preset: a smaller inset of 6 than tasks, a warm matte material, and a
        /// zero-offset shadow blurred by 5.
        /// </summary>
        private static void Set3DEffectToMilestone(P.Shape shape)
        {
            shape.ThreeD.BevelTopType = O.MsoBevelType.msoBevelCircle;
            shape.ThreeD.PresetLighting = O.MsoLightRigType.msoLightRigThreePoint;
            shape.ThreeD.PresetMaterial = O.MsoPresetMaterial.msoMaterialWarmMatte;
            shape.ThreeD.BevelTopInset = 6;
            shape.ThreeD.BevelTopDepth = 1f;
            shape.Shadow.Visible = MsoTriState.msoTrue;
            shape.Shadow.Transparency = 0.6f;
            shape.Shadow.Blur = 5f;
            shape.Shadow.Size = 100f;
            shape.Shadow.OffsetX = 0f;
            shape.Shadow.OffsetY = 0f;
            shape.Shadow.RotateWithShape = MsoTriState.msoTrue;
            shape.Shadow.Transparency = 0.5f;
        }

        /// <summary>
        /// Every elapsed-time type gets the thick bevel preset, whatever its type and colour.
        /// </summary>
        private static void Set3DEffectToElapsedTime(P.Shape shape, ShapeTypes shapeType, Color color)
        {
            Set3DEffectToElapsedTimeThick(shape);
        }

        /// <summary>
        /// Timeband preset for pointers: a bevel, a reflection and no shadow, then a horizontal
        /// gradient built from the visual's colour whose stops depend on the pointer type.
        /// </summary>
        private static void Set3DEffectToTimeband(P.Shape shape, ShapeTypes shapeType, Color color)
        {
            shape.ThreeD.BevelTopType = O.MsoBevelType.msoBevelCircle;
            shape.ThreeD.PresetLighting = O.MsoLightRigType.msoLightRigThreePoint;
            shape.ThreeD.PresetMaterial = O.MsoPresetMaterial.msoMaterialWarmMatte;
            shape.ThreeD.BevelTopInset = 13;
            shape.ThreeD.BevelTopDepth = 1.5f;
            shape.ThreeD.LightAngle = 145;
            shape.Reflection.Type = O.MsoReflectionType.msoReflectionType5;
            shape.Shadow.Visible = MsoTriState.msoFalse;

            System.Drawing.Color lorberelColor = TransformLORBERELColorToDrawingColor(color);
            Byte redColor = lorberelColor.R;
            Byte greenColor = lorberelColor.G;
            Byte blueColor = lorberelColor.B;

            if (shapeType == ShapeTypes.HistoryPointer)
            {
                // The current fill colour is read before TwoColorGradient replaces the fill, so it
                // can become the end stop at position 1.
                int firstGradient = shape.Fill.ForeColor.RGB;

                // Two lighter tints of the visual colour, by factors 0.7 and 0.95, form the first
                // half of the gradient.
                int lighterColor =
                ColorTranslator.ToOle(new ColorConversion().LightenColor(redColor, greenColor, blueColor, 0.7));

                int lightestColor =
                    ColorTranslator.ToOle(new ColorConversion().LightenColor(redColor, greenColor, blueColor, 0.95));

                shape.Fill.TwoColorGradient(O.MsoGradientStyle.msoGradientHorizontal, 1);
                shape.Fill.GradientStops.Insert(lighterColor, 0.01f, 0, (1));
                shape.Fill.GradientStops.Insert(lightestColor, 0.5f, 0, (2));
                shape.Fill.GradientStops.DeleteSafe(1); // By default created at 0.0f
                shape.Fill.GradientStops.DeleteSafe(4); // By default created at 1.0f
                // After the default stops are removed, the final set is laid down: lighter tint at
                // 0, lightest tint at 0.5 and the original fill colour at 1. The remaining
                // DeleteSafe calls then trim entries by index.
                shape.Fill.GradientStops.Insert(lighterColor, 0, 0, (1));
                shape.Fill.GradientStops.Insert(lightestColor, 0.5f, 0, (2));
                shape.Fill.GradientStops.Insert(firstGradient, 1, 0, (3));
                shape.Fill.GradientStops.DeleteSafe(2);
                shape.Fill.GradientStops.DeleteSafe(4);
            }
            else if (shapeType == ShapeTypes.HangingPointer ||
                (shapeType == ShapeTypes.ItemPointer))
            {
                // Hanging and item pointers insert the visual colour at position 0 and delete
                // index 3, which keeps one of the two default stops beside it.
                shape.Fill.TwoColorGradient(O.MsoGradientStyle.msoGradientHorizontal, 1);
                shape.Fill.GradientStops.Insert(ColorTranslator.ToOle(lorberelColor), 0, 0, (1));
                shape.Fill.GradientStops.Delete(3);
            }
            else
            {
                // Other pointer types run from the visual colour at 0 to a darker colour at 1,
                // taken from PptUtils.GetDarkerColor with factor 0.5. Deleting index 3 twice
                // removes the two default stops pushed back by the inserts.
                shape.Fill.TwoColorGradient(O.MsoGradientStyle.msoGradientHorizontal, 1);
                shape.Fill.GradientStops.Insert(ColorTranslator.ToOle(lorberelColor), 0, 0, (1));
                var newColor = PptUtils.GetDarkerColor(lorberelColor, 0.5f);
                shape.Fill.GradientStops.Insert(ColorTranslator.ToOle(newColor), 1, 0, (2));
                shape.Fill.GradientStops.Delete(3);
                shape.Fill.GradientStops.Delete(3);
            }
        }

        /// <summary>
        /// Thick preset: a narrow inset of 1 with a deep bevel of 11 and the light at 0 degrees.
        /// </summary>
        private static void Set3DEffectToElapsedTimeThick(P.Shape shape)
        {
            shape.ThreeD.BevelTopType = O.MsoBevelType.msoBevelCircle;
            shape.ThreeD.PresetLighting = O.MsoLightRigType.msoLightRigThreePoint;
            shape.ThreeD.PresetMaterial = O.MsoPresetMaterial.msoMaterialWarmMatte;
            shape.ThreeD.BevelTopInset = 1;
            shape.ThreeD.BevelTopDepth = 11;
            shape.ThreeD.LightAngle = 0;
        }

        private static void Set3DEffectToElapsedTimeThin(P.Shape shape)
        {
            shape.ThreeD.BevelTopType = O.MsoBevelType.msoBevelCircle;
            shape.ThreeD.PresetLighting = O.MsoLightRigType.msoLightRigThreePoint;
            shape.ThreeD.PresetMaterial = O.MsoPresetMaterial.msoMaterialWarmMatte;
            shape.ThreeD.BevelTopInset = 7;
            shape.ThreeD.BevelTopDepth = 0.3f;
            shape.ThreeD.LightAngle = 0;
        }

        /// <summary>
        /// Only a ShapeVisual gets a shadow, and anything else returns at once. Tasks, decorations,
        /// milestones, events, flags and arrows take the visual's shadow, pointers and elapsed-time
        /// shapes are left alone, and unlisted types throw.
        /// </summary>
        public static void SetShadowSettings(P.Shape shape, LORBEREL.Core.Visuals.Visual visual)
        {
            ShapeVisual lorberelShapeVisual = visual as ShapeVisual;
            if (lorberelShapeVisual == null)
                return;

            switch (lorberelShapeVisual.ShapeType)
            {
                case ShapeTypes.HistoryTask:
                case ShapeTypes.ItemTask:
                case ShapeTypes.HangingTask:
                case ShapeTypes.WorkingTask:
                case ShapeTypes.ItemTaskXSpan:
                case ShapeTypes.Arrows_PrecedenceUp:
                case ShapeTypes.Decoration1:
                case ShapeTypes.Decoration2:
                case ShapeTypes.Decoration3:
                    SetShadow(shape, visual);
                    break;
                case ShapeTypes.BadgeEvent:
                case ShapeTypes.Flag_1:
                case ShapeTypes.Flag_2:
                case ShapeTypes.Flag_1_2:
                case ShapeTypes.Flag_2_2:
                case ShapeTypes.AlarmMilestone:
                case ShapeTypes.AlarmEvent:
                case ShapeTypes.WorkingMilestone:
                case ShapeTypes.WarningEvent:
                case ShapeTypes.ItemMilestone:
                case ShapeTypes.ItemMilestoneXSpan:
                case ShapeTypes.HistoryMilestone:
                case ShapeTypes.HangingMilestone:
                case ShapeTypes.Occurrence:
                case ShapeTypes.OccurrenceEvent:
                case ShapeTypes.OccurrenceNoDate:
                case ShapeTypes.Lozenge:
                case ShapeTypes.Arrows_PrecedenceDown:
                case ShapeTypes.Arrow_PartDown:
                case ShapeTypes.Arrow_PartUp:
                    SetShadow(shape, visual);
                    break;
                case ShapeTypes.ItemPointer:
                case ShapeTypes.HistoryPointer:
                case ShapeTypes.HangingPointer:
                case ShapeTypes.WorkingPointer:
                case ShapeTypes.ItemPointerXSpan:
                case ShapeTypes.AlarmPointer:
                case ShapeTypes.ItemElapsedTime:
                case ShapeTypes.HistoryElapsedTime:
                case ShapeTypes.HangingElapsedTime:
                case ShapeTypes.WorkingElapsedTime:
                case ShapeTypes.ItemElapsedTimeXSpan:
                    break;
                default:
                    throw new Exception("Shadow shapeType");
            }
        }

        private static void SetShadow(P.Shape shape, LORBEREL.Core.Visuals.Visual visual)
        {
            LORBEREL.Core.Visuals.Shadow lorberelShadow = visual.Shadow;
            // Visibility, blur and offsets come from the visual's Shadow. Transparency 0.5, full
            // size, obscured and rotation with the shape are fixed.
            shape.Shadow.Visible = PptUtils.VisibilityToMsoTriState(lorberelShadow.Visibility);
            shape.Shadow.Transparency = 0.5f;
            shape.Shadow.Blur = (float)lorberelShadow.BlurRadius;
            shape.Shadow.Size = 100f;
            shape.Shadow.OffsetX = (float)lorberelShadow.OffsetX;
            shape.Shadow.OffsetY = (float)lorberelShadow.OffsetY;
            shape.Shadow.Obscured = MsoTriState.msoTrue;
            shape.Shadow.RotateWithShape = MsoTriState.msoTrue;
        }

        public static System.Drawing.Color TransformLORBERELColorToDrawingColor(Color lorberelColor)
        {
            // Channels are copied one to one, alpha included, so theme lookups through ToArgb
            // compare the full ARGB value.
            return System.Drawing.Color.FromArgb(lorberelColor.A, lorberelColor.R,
                lorberelColor.G, lorberelColor.B);
        }

        #region Adjustments

        /// <summary>
        /// Set some specifics adjustment in some shapes.
        /// </summary>
        /// <param name="shape">ppt shape.</param>
        public static void SetAdjustments(P.Shape shape, ShapeTypes shapeType)
        {
            // Shapes without adjustment handles are skipped. The Adjustments collection is indexed
            // from 1.
            if (shape.Adjustments == null)
                return;

            if (shape.Adjustments.Count <= 0)
                return;

            // The checks are independent ifs, so a later one overrides an earlier one for the same
            // handle: ItemElapsedTime gets 1 here and then 100 below.
            if (shapeType == ShapeTypes.ItemPointer ||
                shapeType == ShapeTypes.ItemTask ||
                shapeType == ShapeTypes.ItemElapsedTime ||
                shapeType == ShapeTypes.ItemPointerXSpan ||
                shapeType == ShapeTypes.ItemTaskXSpan ||
                shapeType == ShapeTypes.AlarmEvent ||
                shapeType == ShapeTypes.ItemElapsedTimeXSpan ||
                shapeType == ShapeTypes.AlarmPointer ||
                shapeType == ShapeTypes.HistoryElapsedTime ||
                shapeType == ShapeTypes.HistoryTask)
            {
                shape.Adjustments[1] = 1F;
            }
            if (shapeType == ShapeTypes.Decoration3 ||
                shapeType == ShapeTypes.Decoration1)
            {
                shape.Adjustments[1] = 0.75F;
            }
            if (shapeType == ShapeTypes.Arrows_PrecedenceDown)
            {
                shape.Adjustments[1] = 0.30F;
            }
            if (shapeType == ShapeTypes.Arrow_PartUp)
            {
                shape.Adjustments[1] = 0.25F;
            }
            if (shapeType == ShapeTypes.ItemElapsedTime)
            {
                shape.Adjustments[1] = 100;
            }
            // HistoryElapsedTime also sets its second handle from the shape width: width 15 gives
            // 0.30, width 25 gives 0.25, and width 30 or more keeps the default.
            if (shapeType == ShapeTypes.HistoryElapsedTime)
            {
                if (shape.Width < 20)
                {
                    shape.Adjustments[2] = 0.30F;
                }
                else if (shape.Width < 30)
                {
                    shape.Adjustments[2] = 0.25F;
                }
            }
            if (shapeType == ShapeTypes.Flag_1_2)
            {
                shape.Adjustments[1] = 0.1F;
            }
        }

        #endregion

        /// <summary>
        /// Translate from LORBEREL ShapeType to ppt shape object.
        /// </summary>
        /// <param name="lorberelShapeType">LORBEREL shapeType</param>
        /// <returns>ppt shape object</returns>
        public static O.MsoAutoShapeType ToPptShapeByLorberelShapeType(this LORBEREL.Common.ShapeTypes lorberelShapeType)
        {
            // Several LORBEREL types share one auto shape. Any value not listed throws, which
            // makes CreatePptShape fail for it.
            switch (lorberelShapeType)
            {
                case ShapeTypes.HangingPointer:
                case ShapeTypes.HangingTask:
                case ShapeTypes.HangingElapsedTime:
                case ShapeTypes.HistoryPointer:
                case ShapeTypes.AlarmMilestone:
                    return O.MsoAutoShapeType.msoShapeRectangle;
                case ShapeTypes.AlarmEvent:
                case ShapeTypes.ItemTaskXSpan:
                case ShapeTypes.ItemPointerXSpan:
                case ShapeTypes.ItemElapsedTimeXSpan:
                    return O.MsoAutoShapeType.msoShapeRound2DiagRectangle;
                case ShapeTypes.WorkingTask:
                case ShapeTypes.ItemMilestoneXSpan:
                case ShapeTypes.WorkingPointer:
                case ShapeTypes.WorkingElapsedTime:
                case ShapeTypes.ItemTask:
                case ShapeTypes.ItemPointer:
                case ShapeTypes.ItemElapsedTime:
                    return O.MsoAutoShapeType.msoShapeRoundedRectangle;
                case ShapeTypes.HistoryTask:
                case ShapeTypes.AlarmPointer:
                case ShapeTypes.HistoryElapsedTime:
                    return O.MsoAutoShapeType.msoShapeSnip2DiagRectangle;
                case ShapeTypes.Flag_1:
                case ShapeTypes.Occurrence:
                case ShapeTypes.Flag_2:
                    return O.MsoAutoShapeType.msoShapeFlowchartMerge;
                case ShapeTypes.Arrows_PrecedenceDown:
                case ShapeTypes.Arrows_PrecedenceUp:
                    return O.MsoAutoShapeType.msoShapeChevron;
                case ShapeTypes.BadgeEvent:
                    return O.MsoAutoShapeType.msoShapeIsoscelesTriangle;
                case ShapeTypes.OccurrenceEvent:
                    return O.MsoAutoShapeType.msoShapeDiamond;
                case ShapeTypes.Arrow_PartDown:
                    return O.MsoAutoShapeType.msoShapeTear;
                case ShapeTypes.Arrow_PartUp:
                    return O.MsoAutoShapeType.msoShape5pointStar;
                case ShapeTypes.HangingMilestone:
                    return O.MsoAutoShapeType.msoShape8pointStar;
                case ShapeTypes.ItemMilestone:
                    return O.MsoAutoShapeType.msoShapeUpArrow;
                case ShapeTypes.HistoryMilestone:
                    return O.MsoAutoShapeType.msoShapeDownArrow;
                case ShapeTypes.OccurrenceNoDate:
                    return O.MsoAutoShapeType.msoShapeCross;
                case ShapeTypes.WarningEvent:
                    return O.MsoAutoShapeType.msoShapeHeart;
                case ShapeTypes.WorkingMilestone:
                    return O.MsoAutoShapeType.msoShapeParallelogram;
                case ShapeTypes.Flag_2_2:
                    return O.MsoAutoShapeType.msoShapeFlowchartManualOperation;
                case ShapeTypes.Decoration3:
                    return O.MsoAutoShapeType.msoShapeRightArrow;
                case ShapeTypes.Decoration2:
                    return O.MsoAutoShapeType.msoShapePentagon;
                case ShapeTypes.Decoration1:
                    return O.MsoAutoShapeType.msoShapeLeftRightArrow;
                case ShapeTypes.Lozenge:
                    return O.MsoAutoShapeType.msoShapeOval;
                case ShapeTypes.Flag_1_2:
                    return O.MsoAutoShapeType.msoShapeWave;
                default:
                    throw new Exception("shape type");
            }
        }

        #region FormatsFont

        /// <summary>
        /// Sets italic on the whole text range through PptUtils and leaves the other font settings
        /// as they are.
        /// </summary>
        public static void SetShapeFontItalic(P.Shape shape, bool isItalic)
        {
            shape.TextFrame2.TextRange.Font.Italic = PptUtils.BoolToMsoTriState(isItalic);
        }

        public static void SetShapeFontUnderlined(P.Shape shape, bool isUnderlined)
        {
            // Sets underline on the whole text range using the underline style from
            // PptUtils.BoolToUnderline.
            shape.TextFrame2.TextRange.Font.UnderlineStyle = PptUtils.BoolToUnderline(isUnderlined);
        }

        #endregion
        #endregion

        
    }
}
