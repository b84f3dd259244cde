/*
 * Stores a timeline document as JSON in a slide's tags. A PptStream over the slide's tag container
 * is cleaned up first, then the serialized text is written and flushed before the writer and
 * stream are disposed.
 */
using System.IO;
using Microsoft.Office.Interop.PowerPoint;
using LORBEREL.Common.Dom;
using LORBEREL.Common.Utility;

namespace LORBEREL.Drivers.PptComApi
{
    public class PresentationDom
    {
        public static void SaveDocumentToSlide(Slide slide, TimelineDocument document)
        {
            using (var stream = new PptStream(new SlideTagContainer(slide)))
            {
                stream.Cleanup();
                using (var writer = new StreamWriter(stream))
                {
                    var data = document.SerializeAsJson();
                    writer.Write(data);
                    writer.Flush();
                    
                }
            }
        }
    }
}
