namespace LORBEREL.Common
{
    /// <summary>
    /// The flip a laid-out shape is drawn with.
    /// </summary>
    public enum LayoutTransformTypes
    {
        None,
        Flip_Horizontal,
        Flip_Vertival
    }
}
