// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The colours of a theme. A new scheme holds a plain set of colours that a caller may change.
    /// </summary>
    public class ThemeColorScheme
    {
        private readonly Dictionary<MsoThemeColorSchemeIndex, ThemeColor> _colors = new Dictionary<MsoThemeColorSchemeIndex, ThemeColor>();

        public ThemeColorScheme()
        {
            int[][] defaults =
            {
                new[] { 0, 0, 0 }, new[] { 255, 255, 255 }, new[] { 64, 64, 64 }, new[] { 224, 224, 224 },
                new[] { 0, 112, 192 }, new[] { 192, 80, 0 }, new[] { 112, 160, 48 }, new[] { 255, 192, 0 },
                new[] { 96, 64, 160 }, new[] { 0, 160, 160 }, new[] { 0, 0, 255 }, new[] { 128, 0, 128 },
            };
            for (int i = 0; i < defaults.Length; i++)
            {
                var rgb = defaults[i][0] | (defaults[i][1] << 8) | (defaults[i][2] << 16);
                _colors[MsoThemeColorSchemeIndex.msoThemeDark1 + i] = new ThemeColor { RGB = rgb };
            }
        }

        public ThemeColor Colors(MsoThemeColorSchemeIndex index)
        {
            return _colors[index];
        }
    }
}
