/*
 * Fixed lookup tables from the model's shape choices to PowerPoint autoshape types: one for
 * milestone markers, one for task bars and one for timeline band parts. Each table is a static
 * readonly Dictionary built once during type initialization, so every use sees the same instance.
 * The readonly modifier fixes only the reference, not the contents. A key without a row has no
 * autoshape; the Dictionary indexer throws KeyNotFoundException for it, while TryGetValue returns
 * false.
 */
using System.Collections.Generic;
using Microsoft.Office.Core;
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using LORBEREL.Core.Visuals;

namespace LORBEREL.Drivers.PptComApi
{
  
    /// <summary>
    /// Holds no instance state. The tables are built by collection initializers that call Add, so a
    /// repeated key throws during type initialization and surfaces as a TypeInitializationException
    /// the first time the class is used.
    /// </summary>
    public class PowerPointShapes
    {
        /// <summary>
        /// Sixteen rows, one per listed MilestoneShapes value. The drawn autoshape is set by the
        /// row, not by the key's name: Circle gives msoShapeFlowchartMerge, Flag a five-point star,
        /// Home a parallelogram and Parallelogram a flowchart manual-operation shape. Editing a row
        /// changes how that milestone kind is drawn. Values repeat across tables; Square and a
        /// regular task box both become msoShapeRectangle, so an autoshape type cannot be mapped
        /// back to a single key.
        /// </summary>
        private static readonly Dictionary<MilestoneShapes, MsoAutoShapeType> MilestoneShapesMap =  new Dictionary<MilestoneShapes, MsoAutoShapeType>
                                                                                                               {
                                                                                                                   {MilestoneShapes.Circle, MsoAutoShapeType.msoShapeFlowchartMerge},
                                                                                                                   {MilestoneShapes.Triangle, MsoAutoShapeType.msoShapeIsoscelesTriangle},
                                                                                                                   {MilestoneShapes.Diamond, MsoAutoShapeType.msoShapeDiamond},
                                                                                                                   {MilestoneShapes.EndMarker,MsoAutoShapeType.msoShapeTear },
                                                                                                                   {MilestoneShapes.Flag,MsoAutoShapeType.msoShape5pointStar},
                                                                                                                   {MilestoneShapes.Star,MsoAutoShapeType.msoShape8pointStar},
                                                                                                                   {MilestoneShapes.Arrow,MsoAutoShapeType.msoShapeChevron},
                                                                                                                   {MilestoneShapes.Up,MsoAutoShapeType.msoShapeUpArrow },
                                                                                                                   {MilestoneShapes.Down,MsoAutoShapeType.msoShapeDownArrow },
                                                                                                                   {MilestoneShapes.Cross,MsoAutoShapeType.msoShapeCross },
                                                                                                                   {MilestoneShapes.Banner,MsoAutoShapeType.msoShapeRound2DiagRectangle },
                                                                                                                   {MilestoneShapes.Heart,MsoAutoShapeType.msoShapeHeart },
                                                                                                                   {MilestoneShapes.Home,MsoAutoShapeType.msoShapeParallelogram },
                                                                                                                   {MilestoneShapes.Square,MsoAutoShapeType.msoShapeRectangle },
                                                                                                                   {MilestoneShapes.RoundedSquare,MsoAutoShapeType.msoShapeRoundedRectangle },
                                                                                                                   {MilestoneShapes.Parallelogram,MsoAutoShapeType.msoShapeFlowchartManualOperation },                                                                            
                                                                                                               };

        /// <summary>
        /// Nine task rows. RoundedCorners and MiniTask both give msoShapeRoundedRectangle, so their
        /// outline alone does not tell them apart. Arrow gives a right arrow, while MiniTaskArrow
        /// gives a left-right arrow. Parallelogram and Rectangle use the diagonal round and
        /// diagonal snip rectangles.
        /// </summary>
        private static readonly Dictionary<TaskShapes, MsoAutoShapeType> TaskShapesMap = new Dictionary<TaskShapes, MsoAutoShapeType>
                                                                                                          {
                                                                                                              {TaskShapes.RegularTaskBox, MsoAutoShapeType.msoShapeRectangle},
                                                                                                              {TaskShapes.Arrow, MsoAutoShapeType.msoShapeRightArrow},
                                                                                                              {TaskShapes.RoundedCorners, MsoAutoShapeType.msoShapeRoundedRectangle},
                                                                                                              {TaskShapes.MiniTask, MsoAutoShapeType.msoShapeRoundedRectangle},
                                                                                                              {TaskShapes.Pentagon, MsoAutoShapeType.msoShapePentagon},
                                                                                                              {TaskShapes.MiniTaskArrow, MsoAutoShapeType.msoShapeLeftRightArrow},
                                                                                                              {TaskShapes.ChevronTask, MsoAutoShapeType.msoShapeChevron},
                                                                                                              {TaskShapes.Parallelogram, MsoAutoShapeType.msoShapeRound2DiagRectangle},
                                                                                                              {TaskShapes.Rectangle, MsoAutoShapeType.msoShapeSnip2DiagRectangle},                                                                            
                                                                                                          };

      
        /// <summary>
        /// Seven rows for timeline band parts. BackBoneBar, BackBoneText and ElapsedTimeBar all
        /// give msoShapeRectangle, and both RoundCorners variants give msoShapeRoundedRectangle.
        /// TimeScale uses a diagonal snip rectangle and Gradient a diagonal round rectangle.
        /// </summary>
        private static readonly Dictionary<TimeLineType, MsoAutoShapeType> TimebandShapesMap = new Dictionary<TimeLineType, MsoAutoShapeType>
                                                                                                   {
                                                                                                       {
                                                                                                           TimeLineType.BackBoneBar,
                                                                                                           MsoAutoShapeType.
                                                                                                               msoShapeRectangle
                                                                                                           },
                                                                                                       {
                                                                                                           TimeLineType.BackBoneText,
                                                                                                           MsoAutoShapeType.
                                                                                                               msoShapeRectangle
                                                                                                           },
                                                                                                       {
                                                                                                           TimeLineType.
                                                                                                               BackBoneRoundCorners,
                                                                                                           MsoAutoShapeType
                                                                                                               .
                                                                                                               msoShapeRoundedRectangle
                                                                                                           },

                                                                                                       {
                                                                                                           TimeLineType
                                                                                                               .
                                                                                                               ElapsedTimeBar,
                                                                                                           MsoAutoShapeType
                                                                                                               .
                                                                                                               msoShapeRectangle
                                                                                                           },
                                                                                                       {
                                                                                                           TimeLineType
                                                                                                               .
                                                                                                               ElapsedTimeRoundCorners,
                                                                                                           MsoAutoShapeType
                                                                                                               .
                                                                                                               msoShapeRoundedRectangle
                                                                                                           },

                                                                                                       {
                                                                                                           TimeLineType
                                                                                                               .
                                                                                                               TimeScale,
                                                                                                           MsoAutoShapeType
                                                                                                               .
                                                                                                               msoShapeSnip2DiagRectangle
                                                                                                           },
                                                                                                       {TimeLineType.Gradient, MsoAutoShapeType.msoShapeRound2DiagRectangle},
                                                                                                   };
    }
}
