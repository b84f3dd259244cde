/*
 * Names the shape kind each ShapeVisual is drawn as; the example program picks kinds such as
 * ItemTask and ItemMilestone.
 */
namespace LORBEREL.Common
{
    /// <summary>
    /// The kinds of shape a timeline visual is drawn as.
    /// </summary>
    public enum ShapeTypes
    {
        /// <summary>
        /// Members take values 0 upward in declaration order, from AlarmEvent at 0 to WorkingTask
        /// at 39, so inserting one renumbers every member after it.
        /// </summary>
        AlarmEvent,
        AlarmMilestone,
        AlarmPointer,
        Arrow_PartDown,
        Arrow_PartUp,
        Arrows_PrecedenceDown,
        Arrows_PrecedenceUp,
        BadgeEvent,
        Decoration1,
        Decoration2,
        Decoration3,
        Flag_1,
        Flag_1_2,
        Flag_2,
        Flag_2_2,
        HangingElapsedTime,
        HangingMilestone,
        HangingPointer,
        HangingTask,
        HistoryElapsedTime,
        HistoryMilestone,
        HistoryPointer,
        HistoryTask,
        ItemElapsedTime,
        ItemElapsedTimeXSpan,
        ItemMilestone,
        ItemMilestoneXSpan,
        ItemPointer,
        ItemPointerXSpan,
        ItemTask,
        ItemTaskXSpan,
        Lozenge,
        Occurrence,
        OccurrenceEvent,
        OccurrenceNoDate,
        WarningEvent,
        WorkingElapsedTime,
        WorkingMilestone,
        WorkingPointer,
        WorkingTask
    }
}
