namespace LORBEREL.Common
{
    /// <summary>
    /// The shape styles of a milestone.
    /// </summary>
    public enum MilestoneShapes
    {
        Circle,
        Triangle,
        Diamond,
        EndMarker,
        Flag,
        Star,
        Arrow,
        Up,
        Down,
        Cross,
        Banner,
        Heart,
        Home,
        Square,
        RoundedSquare,
        Parallelogram
    }
}
