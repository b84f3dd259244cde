namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// One text of a task, held by a text slot.
    /// </summary>
    public class TaskElement
    {
        public TextVisual Visual { get; set; }
    }
}
