using System;

namespace CustomItems
{
    /// <summary>
    /// The products a template is valid for.
    /// </summary>
    [Flags]
    public enum TemplateValidFor
    {
        None = 0,
        DRAVEVIO = 1,
        LorvoTec = 2,
        Both = DRAVEVIO | LorvoTec
    }
}
