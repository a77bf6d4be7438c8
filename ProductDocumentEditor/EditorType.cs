namespace ProductDocumentEditor
{
    /// <summary>
    /// The kinds of document the editor edits.
    /// </summary>
    public enum EditorType
    {
        SelectableRowsTemplates
    }
}
