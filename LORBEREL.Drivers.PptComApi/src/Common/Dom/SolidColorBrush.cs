namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// Paints an area with one colour.
    /// </summary>
    public class SolidColorBrush : Brush
    {
        public Color Color { get; set; }

        public static explicit operator Color(SolidColorBrush brush)
        {
            return brush.Color;
        }
    }
}
