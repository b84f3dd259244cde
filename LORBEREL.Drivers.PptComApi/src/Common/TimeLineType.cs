namespace LORBEREL.Common
{
    /// <summary>
    /// The shape styles of the timeband's parts.
    /// </summary>
    public enum TimeLineType
    {
        BackBoneBar,
        BackBoneText,
        BackBoneRoundCorners,
        ElapsedTimeBar,
        ElapsedTimeRoundCorners,
        TimeScale,
        Gradient
    }
}
