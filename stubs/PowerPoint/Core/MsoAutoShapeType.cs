// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Stand-in for PowerPoint's MsoAutoShapeType, with the members the project uses.
    /// </summary>
    public enum MsoAutoShapeType
    {
        msoShapeMixed,
        msoShapeRectangle,
        msoShapeRoundedRectangle,
        msoShapeRound2DiagRectangle,
        msoShapeSnip2DiagRectangle,
        msoShapeFlowchartMerge,
        msoShapeFlowchartManualOperation,
        msoShapeChevron,
        msoShapeIsoscelesTriangle,
        msoShapeDiamond,
        msoShapeTear,
        msoShape5pointStar,
        msoShape8pointStar,
        msoShapeUpArrow,
        msoShapeDownArrow,
        msoShapeRightArrow,
        msoShapeLeftRightArrow,
        msoShapeCross,
        msoShapeHeart,
        msoShapeParallelogram,
        msoShapePentagon,
        msoShapeOval,
        msoShapeWave
    }
}
