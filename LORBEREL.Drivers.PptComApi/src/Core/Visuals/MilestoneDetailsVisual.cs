namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// The title and date texts of a milestone.
    /// </summary>
    public class MilestoneDetailsVisual
    {
        public TextVisual TitleTextElement { get; set; }

        public TextVisual DateTextElement { get; set; }
    }
}
