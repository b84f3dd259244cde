namespace LORBEREL.Common
{
    /// <summary>
    /// How a text box and its text are sized to each other.
    /// </summary>
    public enum TextAutoSize
    {
        None,
        ShapeToText,
        TextToShape
    }
}
