namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// A colour of the timeline, with its transparency in percent.
    /// </summary>
    public class Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public double Transparency { get; set; }

        /// <summary>
        /// The colour as an integer in OLE order: red in the low byte, then green, then blue.
        /// </summary>
        public int RgbToInt()
        {
            return R | (G << 8) | (B << 16);
        }
    }
}
