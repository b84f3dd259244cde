using LORBEREL.Core;

namespace LORBEREL.Drivers.PptComApi
{
    /// <summary>
    /// The class defines the values for connector visual constants. 
    /// </summary>
    public class ConnectorLayoutParameters : IConnectorLayoutParameters
    {
        /// <summary>
        /// Gets the width of the mini task beyond which the connector layout algorithm creates new vertical segments to hold connectors stemming from the left and the right ends of the mini task.
        /// </summary>
        /// <value>The width of the mini task to show separate vertical connectors.</value>
        public double MiniTaskWidthToShowSeparateVerticalConnectors
        {
            // Given in the same units as the rest of the layout. A mini task wider than 10 gets
            // separate vertical connectors at its left and right ends.
            get { return 10; }
        }

        /// <summary>
        /// Connectors whose distance is at most 1 may be merged into one.
        /// </summary>
        public double MaxDistanceToCompressTwoConnectors
        {
            get { return 1; }
        }

        public double MinHorizontalConnectorLength
        {
            // Minimum horizontal run of a connector; 15 is three times the minimum segment length
            // of 5.
            get { return 15; }
        }

        public double MinConnectorSegmentLength
        {
            get { return 5; }
        }
    }
}
