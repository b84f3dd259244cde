/*
 * Small conversions between the timeline model and PowerPoint interop enums, a colour helper, and
 * a name lookup that returns null instead of throwing. The two Visibility converters differ.
 * VisibilityToMsoTriState maps Auto to msoTriStateToggle and throws Exception for undefined
 * values. ToMsoTriState maps Auto to msoFalse and throws ArgumentOutOfRangeException.
 * AdjustmentUtils relies on GetShapeByNameSafe to choose between updating and creating a shape.
 */
using System;
using System.Drawing;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Common;
using log4net;
using LORBEREL.Drivers.PptComApi.MelneRia;

namespace LORBEREL.Drivers.PptComApi
{
    public static class PptUtils
    {
        public static MsoTextUnderlineType BoolToUnderline(bool value)
        {
            if (!value)
            {
                return MsoTextUnderlineType.msoNoUnderline;
            }
            return MsoTextUnderlineType.msoUnderlineSingleLine;
        }

        public static MsoTriState BoolToMsoTriState(bool value)
        {
            if (!value)
            {
                return MsoTriState.msoFalse;
            }
            return MsoTriState.msoTrue;
        }

        public static MsoTriState VisibilityToMsoTriState(Visibility visibility)
        {
            switch (visibility)
            {
                case Visibility.Visible:
                    return MsoTriState.msoTrue;
                case Visibility.Hidden:
                    return MsoTriState.msoFalse;
                case Visibility.Auto:
                    return MsoTriState.msoTriStateToggle;
                default:
                    throw new Exception("visibility is not defined");
            }
        }

        /// <summary>
        /// Darkens or lightens the passed color by the passed factor.
        /// </summary>
        /// <param name="color">Color to darken.</param>
        /// <param name="factor">Factor to darken color by.</param>
        /// <returns>The new color.</returns>
        public static Color GetDarkerColor(Color color, float factor)
        {
            // Passes the red, green and blue bytes and the factor to ColorConversion.LightenColor;
            // the alpha of color is not passed on.
            ColorConversion cc = new ColorConversion();
            return cc.LightenColor(color.R, color.G, color.B, factor);
        }

        /// <summary>
        /// Only Left, Center and Right have a case; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static  MsoParagraphAlignment ToMsoParagraphAlignment(this HorizontalAlignment value)
        {
            switch (value)
            {
                case HorizontalAlignment.Left:
                    return MsoParagraphAlignment.msoAlignLeft;
                case HorizontalAlignment.Center:
                    return MsoParagraphAlignment.msoAlignCenter;
                case HorizontalAlignment.Right:
                    return MsoParagraphAlignment.msoAlignRight;                
            }
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// The reverse direction does not throw: justified, distributed or mixed alignments fall
        /// through to Left, so a round trip can change the alignment.
        /// </summary>
        public static HorizontalAlignment ToHorizontalAlignment(this MsoParagraphAlignment value)
        {
            switch (value)
            {
                case MsoParagraphAlignment.msoAlignLeft:
                    return HorizontalAlignment.Left;
                case MsoParagraphAlignment.msoAlignCenter:
                    return HorizontalAlignment.Center;
                case MsoParagraphAlignment.msoAlignRight:
                    return HorizontalAlignment.Right;
            }
            // Enforces the default alignment
            return HorizontalAlignment.Left;
        }

        public static MsoTriState ToMsoTriState(this Visibility value)
        {
            switch (value)
            {
                case Visibility.Visible:
                    return MsoTriState.msoTrue;
                case Visibility.Hidden:
                case Visibility.Auto:
                    return MsoTriState.msoFalse;
            }
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// Returns null for a null or empty name and for any exception from the Shapes indexer,
        /// which throws when no shape has that name; the caller cannot tell a missing shape from
        /// another failure.
        /// </summary>
        public static Microsoft.Office.Interop.PowerPoint.Shape GetShapeByNameSafe(Slide slide, string shapeName)
        {            
            if (String.IsNullOrEmpty(shapeName))
                return null;
            try
            {
                return slide.Shapes[shapeName];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
