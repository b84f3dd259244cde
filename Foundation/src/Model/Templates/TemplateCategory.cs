namespace Model.Templates
{
    /// <summary>
    /// The categories a template belongs to.
    /// </summary>
    public enum TemplateCategory
    {
        FreeOfCharge
    }
}
