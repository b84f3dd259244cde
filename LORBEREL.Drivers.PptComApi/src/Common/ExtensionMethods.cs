using System;

namespace LORBEREL.Common
{
    /// <summary>
    /// Helpers on the common types.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// The line weight, in pixels, of a connector thickness.
        /// </summary>
        public static double ConnectorThicknessToValue(ConnectorThickness thickness)
        {
            switch (thickness)
            {
                case ConnectorThickness.Thin:
                    return 1;
            }
            throw new ArgumentOutOfRangeException("thickness");
        }

        /// <summary>
        /// Whether two values are equal to the given number of decimal digits.
        /// </summary>
        public static bool SafeEquals(this float value, float other, int digits)
        {
            return Math.Abs(value - other) < Math.Pow(10, -digits);
        }
    }
}
