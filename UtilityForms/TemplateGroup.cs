using CustomItems;

namespace UtilityForms
{
    /// <summary>
    /// Template groups by which the templates grid is filtered.
    /// </summary>
    public enum TemplateGroup
    {
        HTML = (int)DocumentGroup.SolveDPHTMLResults
    }
}
