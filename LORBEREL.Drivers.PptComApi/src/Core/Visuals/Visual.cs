namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out part of the timeline. Its name identifies its shape on the slide.
    /// </summary>
    public abstract class Visual
    {
        protected Visual()
        {
            Padding = new Padding();
            Shadow = new Shadow();
        }

        public string Name { get; set; }

        public Padding Padding { get; set; }

        public Shadow Shadow { get; set; }
    }
}
