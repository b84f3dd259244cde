// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Stand-in for PowerPoint's MsoThemeColorSchemeIndex, with the members the project uses.
    /// </summary>
    public enum MsoThemeColorSchemeIndex
    {
        msoThemeDark1 = 1,
        msoThemeLight1,
        msoThemeDark2,
        msoThemeLight2,
        msoThemeAccent1,
        msoThemeAccent2,
        msoThemeAccent3,
        msoThemeAccent4,
        msoThemeAccent5,
        msoThemeAccent6,
        msoThemeHyperlink,
        msoThemeFollowedHyperlink
    }
}
