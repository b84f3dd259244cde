using System.Collections.Generic;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A place beside a task that holds some of its texts.
    /// </summary>
    public class TextSlot
    {
        private readonly List<TaskElement> _elements;

        public TextSlot(params TaskElement[] elements)
        {
            _elements = new List<TaskElement>(elements);
        }

        public IEnumerable<TaskElement> GetTaskElements()
        {
            return _elements;
        }
    }
}
