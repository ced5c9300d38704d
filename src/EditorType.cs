namespace JQueryDataTablesForMVC
{
    /// <summary>
    /// Lists available editor options
    /// </summary>
    public enum EditorTypes
    {
        /// <summary>
        /// Members have no explicit values, so Text is 0 and the default for an unset Editor.
        /// </summary>
        Text,
        Bool,
        Number,
        DropDown,
        DropDownValue,
        Date
    }

    /// <summary>
    /// Lists available editor interface
    /// </summary>
    public enum Interface
    {
        /// <summary>
        /// Inline is 0, so an unset Interface value means inline editing.
        /// </summary>
        Inline,
        Dialog
    }
}
