using System;
using System.Drawing;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace LORBEREL.Drivers.PptComApi.MelneRia
{
    /// <summary>
    /// Looks colours up in a slide's theme.
    /// </summary>
    public static class PptThemeUtils
    {
        /// <summary>
        /// The theme colour index whose colour in the slide's theme colour scheme equals the given
        /// colour, else msoNotThemeColor. Alpha is not compared.
        /// </summary>
        public static MsoThemeColorIndex GetObjectThemeColorIndex(Slide slide, int argb)
        {
            var rgb = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(argb));
            foreach (MsoThemeColorSchemeIndex index in Enum.GetValues(typeof(MsoThemeColorSchemeIndex)))
            {
                if (slide.ThemeColorScheme.Colors(index).RGB == rgb)
                {
                    // The scheme and the theme colour index number their colours alike.
                    return (MsoThemeColorIndex)index;
                }
            }
            return MsoThemeColorIndex.msoNotThemeColor;
        }
    }
}
