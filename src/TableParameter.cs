using System.Collections.Generic;
using System.Web.Mvc;

namespace JQueryDataTablesForMVC
{
    /// <summary>
    /// Stores parameters for data table format
    /// </summary>
    public class TableParameter
    {
        /// <summary>
        /// Column name in database
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Column name to display
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Column number
        /// </summary>
        public int ColumnNumber { get; set; }

        /// <summary>
        /// Can the column be edited
        /// </summary>
        public bool Editable { get; set; }

        /// <summary>
        /// What is the editor type, i.e. input type="text", number, boolean, etc.
        /// </summary>
        public EditorTypes Editor { get; set; }

        /// <summary>
        /// Is the column the Row ID
        /// </summary>
        public bool IsRowID { get; set; }

        /// <summary>
        /// Stores the select list if it's a drop down editor type
        /// </summary>
        public IEnumerable<SelectListItem> DropDownList { get; set; }

        /// <summary>
        /// Returns if the property is the name of the table
        /// </summary>
        public bool IsTableID { get; set; }

        /// <summary>
        /// Is the column an added property for styling attributes of the table
        /// </summary>
        public bool IsDataAttribute { get; set; }

        /// <summary>
        /// Stores the mapping to the attribute of the table
        /// </summary>
        public string DataMapping { get; set; }

        /// <summary>
        /// Is the column an added parameters which are sent to the server 
        /// </summary>
        public bool IsAddParam { get; set; }

        /// <summary>
        /// Stores what the value match is to look for in a dropdown list, a text value must be used for the match
        /// which the dropdown value must match to display the element
        /// </summary>
        public string ValueMatch { get; set; }
    }
}
