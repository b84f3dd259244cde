namespace LORBEREL.Core
{
    /// <summary>
    /// The constants the connector layout works with.
    /// </summary>
    public interface IConnectorLayoutParameters
    {
        double MiniTaskWidthToShowSeparateVerticalConnectors { get; }
        double MaxDistanceToCompressTwoConnectors { get; }
        double MinHorizontalConnectorLength { get; }
        double MinConnectorSegmentLength { get; }
    }
}
