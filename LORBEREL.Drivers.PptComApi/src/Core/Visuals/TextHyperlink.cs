namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// The link a text visual follows when clicked.
    /// </summary>
    public class TextHyperlink
    {
        public string Address { get; set; }

        public string SubAddress { get; set; }
    }
}
