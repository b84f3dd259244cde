namespace LORBEREL.Common
{
    /// <summary>
    /// The width and height of a visual.
    /// </summary>
    public class Size
    {
        public double Width { get; set; }

        public double Height { get; set; }
    }
}
