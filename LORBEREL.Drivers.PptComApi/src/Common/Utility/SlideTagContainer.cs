using Microsoft.Office.Interop.PowerPoint;

namespace LORBEREL.Common.Utility
{
    /// <summary>
    /// The tags of one slide, where PptStream keeps what is written to it.
    /// </summary>
    public class SlideTagContainer
    {
        private readonly Slide _slide;

        public SlideTagContainer(Slide slide)
        {
            _slide = slide;
        }

        public string GetTag(string name)
        {
            return _slide.Tags[name];
        }

        public void SetTag(string name, string value)
        {
            _slide.Tags.Add(name, value);
        }

        public void DeleteTag(string name)
        {
            _slide.Tags.Delete(name);
        }
    }
}
