// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// A colour set either as an RGB value in OLE order or as a theme colour index.
    /// </summary>
    public class ColorFormat
    {
        private int _rgb;

        public int RGB
        {
            get { return _rgb; }
            set
            {
                _rgb = value;
                ObjectThemeColor = MsoThemeColorIndex.msoNotThemeColor;
            }
        }

        public MsoThemeColorIndex ObjectThemeColor { get; set; }
    }
}
