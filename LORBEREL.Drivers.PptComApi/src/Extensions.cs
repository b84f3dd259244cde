/*
 * Extension helpers for PowerPoint interop objects. They set text colour, use a tag-based marker
 * to identify shapes this code owns, delete gradient stops with failures logged, and convert
 * between PowerPoint dash styles and the document model's LineType. CorrectOtlOrphanedShape
 * removes the marker tag that MarkAsOtlShape adds and also renames the shape, so name-based
 * lookups no longer reach it.
 */
using System;
using System.Reflection;
using System.Drawing;
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Common.Dom;
using Color = System.Drawing.Color;

namespace LORBEREL.Drivers.PptComApi
{
    public static class Extensions
    {
        /// <summary>
        /// Sets both ForeColor and BackColor of the text fill. msoNotThemeColor selects the RGB
        /// path, where ColorTranslator.ToOle packs the colour with red in the low byte; pure red
        /// (255,0,0) gives 0x0000FF. Any other index sets the theme colour and ignores color.
        /// </summary>
        internal static void SetTextColor(this Microsoft.Office.Interop.PowerPoint.Shape shape, Color color,  MsoThemeColorIndex themeColorIndex)
        {
            Microsoft.Office.Core.FillFormat fillFormat = shape.TextFrame2.TextRange.Font.Fill;

            if (themeColorIndex == MsoThemeColorIndex.msoNotThemeColor)
            {
                fillFormat.ForeColor.RGB = fillFormat.BackColor.RGB = System.Drawing.ColorTranslator.ToOle(color);
            }
            else
            {
                fillFormat.ForeColor.ObjectThemeColor = fillFormat.BackColor.ObjectThemeColor = themeColorIndex;
            }
        }

        /// <summary>
        /// Tag name and value written by MarkAsOtlShape and compared by IsOtlShape; changing either
        /// stops shapes marked earlier from being recognised.
        /// </summary>
        private const string OtlMarkerShapeName = "OtlMarkerShape";
        private const string OtlMarkerShapeValue = "OTL";
        public static void MarkAsOtlShape(this Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            shape.Tags.Add(OtlMarkerShapeName, OtlMarkerShapeValue);
        }

        public static bool IsOtlShape(this Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            return shape.Tags[OtlMarkerShapeName] == OtlMarkerShapeValue;
        }

        public static ILog Logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// index is 1-based, like the gradient stops collection; a value outside 1..Count is
        /// ignored, and any exception from Delete is logged rather than thrown, so the caller sees
        /// no failure.
        /// </summary>
        public static void DeleteSafe(this GradientStops stops, int index)
        {
            try
            {
                // System exception is thrown when we attempt to remove the last available gradient stop, so the default (absent) one is re-established
                if (index <= stops.Count && index >= 1)
                {
                    stops.Delete(index);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Cannot delete a gradient stop object", ex);
            }
        }

        /// <summary>
        /// Square and round dot styles both become Dot, so a round-dot line comes back as square
        /// dot after AsPPTLineType; unlisted styles, such as mixed, become Solid.
        /// </summary>
        public static LineType AsDomLineType(this MsoLineDashStyle dashStyle)
        {
            switch (dashStyle)
            {
                case MsoLineDashStyle.msoLineSolid:
                    return LineType.Solid;
                case MsoLineDashStyle.msoLineSquareDot:
                case MsoLineDashStyle.msoLineRoundDot:
                    return LineType.Dot;
                case MsoLineDashStyle.msoLineDash:
                    return LineType.Dash;
                case MsoLineDashStyle.msoLineDashDot:
                    return LineType.DashDot;
                case MsoLineDashStyle.msoLineLongDash:
                    return LineType.LongDash;
                case MsoLineDashStyle.msoLineLongDashDot:
                    return LineType.LongDashDot;
                case MsoLineDashStyle.msoLineLongDashDotDot:
                    return LineType.LongDashDotDot;
                default:
                    return LineType.Solid;
            }
        }

        public static MsoLineDashStyle AsPPTLineType(this LineType domLineType)
        {
            switch (domLineType)
            {
                case LineType.Solid:
                    return MsoLineDashStyle.msoLineSolid;
                case LineType.Dot:
                    return MsoLineDashStyle.msoLineSquareDot;
                case LineType.Dash:
                    return MsoLineDashStyle.msoLineDash;
                case LineType.DashDot:
                    return MsoLineDashStyle.msoLineDashDot;
                case LineType.LongDash:
                    return MsoLineDashStyle.msoLineLongDash;
                case LineType.LongDashDot:
                    return MsoLineDashStyle.msoLineLongDashDot;
                case LineType.LongDashDotDot:
                    return MsoLineDashStyle.msoLineLongDashDotDot;
                default:
                    return MsoLineDashStyle.msoLineSolid;
            }
        }

        /// <summary>
        /// Gives the shape a unique name of the form ORPHANEDOTL_&lt;new
        /// GUID&gt;_ORIGINAL_NAME_&lt;old name&gt;, so Task1 ends in _ORIGINAL_NAME_Task1, and
        /// deletes the marker tag that IsOtlShape compares.
        /// </summary>
        public static void CorrectOtlOrphanedShape(this Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            var originalName = shape.Name;
            var newShapeName = string.Format("ORPHANEDOTL_{0}_ORIGINAL_NAME_{1}", Guid.NewGuid().ToString(), originalName);
            shape.Name = newShapeName;
            shape.Tags.Delete(OtlMarkerShapeName);
        }
    }
}
