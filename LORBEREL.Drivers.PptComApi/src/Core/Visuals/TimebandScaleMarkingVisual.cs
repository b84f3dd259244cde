namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A marking above the timeband's scales.
    /// </summary>
    public class TimebandScaleMarkingVisual
    {
        public TextVisual Text { get; set; }
    }
}
