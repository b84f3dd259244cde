// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Stand-in for PowerPoint's MsoThemeColorIndex, with the members the project uses.
    /// </summary>
    public enum MsoThemeColorIndex
    {
        msoNotThemeColor,
        msoThemeColorDark1,
        msoThemeColorLight1,
        msoThemeColorDark2,
        msoThemeColorLight2,
        msoThemeColorAccent1,
        msoThemeColorAccent2,
        msoThemeColorAccent3,
        msoThemeColorAccent4,
        msoThemeColorAccent5,
        msoThemeColorAccent6,
        msoThemeColorHyperlink,
        msoThemeColorFollowedHyperlink
    }
}
