namespace LORBEREL.Common
{
    /// <summary>
    /// Whether a shape is drawn with a 3D effect.
    /// </summary>
    public enum ThreeDEffects
    {
        None,
        Rendering3D
    }
}
