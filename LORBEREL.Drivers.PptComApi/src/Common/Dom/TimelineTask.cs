using System;

namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// A task of the timeline's document.
    /// </summary>
    public class TimelineTask
    {
        public string Title { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
