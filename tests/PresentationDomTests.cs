/*
 * These tests check that saving a timeline document into a slide stores its JSON across the
 * slide's tags, and that a later, shorter save leaves only its own JSON there. Document builds a
 * timeline of a chosen size, and SavedJson joins the tag values back together so the result can be
 * compared with the document's own serialization.
 */
using System;
using System.Linq;
using LORBEREL.Common.Dom;
using LORBEREL.Common.Utility;
using LORBEREL.Drivers.PptComApi;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;

namespace Tests
{
    public class PresentationDomTests
    {
        /// <summary>
        /// Task i starts on 1 January plus i days and ends on 1 February plus i days, so each task
        /// has its own title and dates and the JSON grows with the count; the single milestone puts
        /// a date field in every document built here.
        /// </summary>
        private static TimelineDocument Document(int tasks)
        {
            var document = new TimelineDocument();
            for (int i = 0; i < tasks; i++)
            {
                document.Tasks.Add(new TimelineTask { Title = "Task " + i, StartDate = new DateTime(2026, 1, 1).AddDays(i), EndDate = new DateTime(2026, 2, 1).AddDays(i) });
            }
            document.Milestones.Add(new TimelineMilestone { Title = "Launch", Date = new DateTime(2026, 9, 3) });
            return document;
        }

        private static string SavedJson(Slide slide)
        {
            // Tag indices are read from 1 to Count, so this concatenation rebuilds the JSON in the
            // order its chunks were stored.
            return string.Concat(Enumerable.Range(1, slide.Tags.Count).Select(i => slide.Tags.Value(i)));
        }

        [Fact]
        public void ASaveLeavesExactlyItsOwnJsonInTheSlidesTags()
        {
            var slide = new Slide();
            var longer = Document(40);
            var shorter = Document(1);
            // This guarantees the longer document spans more than two chunks, so the first save
            // must write at least three tags.
            Assert.True(longer.SerializeAsJson().Length > 2 * PptStream.ChunkSize);

            PresentationDom.SaveDocumentToSlide(slide, longer);
            Assert.Equal(longer.SerializeAsJson(), SavedJson(slide));
            Assert.True(slide.Tags.Count > 2);
            // The second save writes to the same slide, so the checks below show that chunks left
            // over from the longer save are removed and one tag remains.
            PresentationDom.SaveDocumentToSlide(slide, shorter);

            Assert.Equal(1, slide.Tags.Count);
            Assert.Equal(shorter.SerializeAsJson(), SavedJson(slide));
            Assert.Contains("\"Title\":\"Task 0\"", SavedJson(slide));
            Assert.Contains("\"Date\":\"2026-09-03T00:00:00\"", SavedJson(slide));
        }
    }
}
