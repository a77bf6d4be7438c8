namespace CustomItems
{
    /// <summary>
    /// The groups a template document belongs to; stored as int in Templates.DocGroup, and its
    /// names are the group tags of template file names.
    /// </summary>
    public enum DocumentGroup
    {
        _NONE = 0,
        ForExport = 1,
        ProStealth = 2,
        ProStealthPlanning = 3,
        ProStealthInspection = 4,
        ApplicationSupportDrwgs = 5,
        SolveDPHTMLResults = 20
    }
}
