namespace LORBEREL.Common
{
    /// <summary>
    /// The shape styles of a task.
    /// </summary>
    public enum TaskShapes
    {
        RegularTaskBox,
        Arrow,
        RoundedCorners,
        MiniTask,
        Pentagon,
        MiniTaskArrow,
        ChevronTask,
        Parallelogram,
        Rectangle
    }
}
