using System;
using System.Drawing;

namespace LORBEREL.Drivers.PptComApi.MelneRia
{
    /// <summary>
    /// Colour arithmetic.
    /// </summary>
    public class ColorConversion
    {
        /// <summary>
        /// Moves each channel toward white by a positive factor, or toward black by a negative
        /// one; e.g. 0.5 takes 100 to 178 and -0.5 takes 100 to 50.
        /// </summary>
        public Color LightenColor(byte r, byte g, byte b, double factor)
        {
            return Color.FromArgb(Lighten(r, factor), Lighten(g, factor), Lighten(b, factor));
        }

        private static int Lighten(byte channel, double factor)
        {
            var target = factor >= 0 ? 255 : 0;
            return (int)Math.Round(channel + (target - channel) * Math.Abs(factor));
        }
    }
}
