using System.Collections.Generic;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A scale of the timeband, as the segments it is divided into.
    /// </summary>
    public class TimebandScaleVisual : List<TimebandScaleSegmentVisual>
    {
    }
}
