namespace LORBEREL.Common
{
    /// <summary>
    /// The thickness of a connector line.
    /// </summary>
    public enum ConnectorThickness
    {
        Thin
    }
}
