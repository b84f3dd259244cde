namespace LORBEREL.Common
{
    /// <summary>
    /// Whether a visual is shown. Show is another name for Visible.
    /// </summary>
    public enum Visibility
    {
        Visible,
        Hidden,
        Auto,
        Show = Visible
    }
}
