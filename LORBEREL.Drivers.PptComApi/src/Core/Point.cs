namespace LORBEREL.Core
{
    /// <summary>
    /// A position on the slide.
    /// </summary>
    public class Point
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}
