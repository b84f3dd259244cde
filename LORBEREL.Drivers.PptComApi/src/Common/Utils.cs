namespace LORBEREL.Common
{
    /// <summary>
    /// Unit conversions.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Converts screen pixels to points, 72 points to 96 pixels.
        /// </summary>
        public static float TransformPixelsToPoints(double pixels)
        {
            return (float)(pixels * 72 / 96);
        }
    }
}
