using LORBEREL.Common;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// The shadow of a visual; hidden unless set otherwise.
    /// </summary>
    public class Shadow
    {
        public Shadow()
        {
            Visibility = Visibility.Hidden;
        }

        public Visibility Visibility { get; set; }

        public double BlurRadius { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }
    }
}
