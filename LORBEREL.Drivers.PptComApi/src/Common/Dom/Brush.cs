namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// How an area is painted.
    /// </summary>
    public abstract class Brush
    {
    }
}
