namespace LORBEREL.Common
{
    /// <summary>
    /// The horizontal alignment of text.
    /// </summary>
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}
