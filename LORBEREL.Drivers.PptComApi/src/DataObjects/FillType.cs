namespace DataObjects
{
    /// <summary>
    /// How the background of a text visual is filled.
    /// </summary>
    public enum FillType
    {
        FillType_None,
        FillType_Color
    }
}
