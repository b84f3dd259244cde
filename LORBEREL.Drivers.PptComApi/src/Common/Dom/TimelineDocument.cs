/*
 * Two lists, created empty by the constructor and never replaced, hold the timeline's data, and
 * SerializeAsJson turns the whole object into JSON text.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// The timeline's data: its tasks and milestones.
    /// </summary>
    public class TimelineDocument
    {
        public TimelineDocument()
        {
            Tasks = new List<TimelineTask>();
            Milestones = new List<TimelineMilestone>();
        }

        public List<TimelineTask> Tasks { get; }

        public List<TimelineMilestone> Milestones { get; }

        /// <summary>
        /// System.Text.Json writes the public readable properties, so both lists appear even when
        /// empty, as [].
        /// </summary>
        public string SerializeAsJson()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
