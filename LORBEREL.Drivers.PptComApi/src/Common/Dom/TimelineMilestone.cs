using System;

namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// A milestone of the timeline's document.
    /// </summary>
    public class TimelineMilestone
    {
        public string Title { get; set; }

        public DateTime Date { get; set; }
    }
}
