using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace JQueryDataTablesForMVC
{
    /// <summary>
    ///A class representing a JQuery data table control. 
    ///<para>Make sure you use pluralization for things like TableDataAttribute, RowDataAttribute</para>
    /// </summary>
    public class JQueryDataTable : IHtmlString
    {
        /// <summary>
        /// Initializes a new instance of the JQueryDataTable class with the name, data source and set of columns.
        /// <para> The editable table defaults to inline and a width of 300px.  Scrolling is on by default and defaults to 300px height </para>
        /// <para> Edit and Delete columns are added based on wether Editable and Deletable are true or not. </para>
        /// </summary>
        /// <param name="name">The name of the table</param>
        /// <param name="dataSource">The URL to call on page load</param>
        /// <param name="columns">The set of columns the table will return.  If you want the edit and/or delete buttons, add a new column with sTitle "EditLink" and/or "DeleteLink" respectively.</param>
        public JQueryDataTable(string name, string dataSource, List<Column> columns)
        {
            // These defaults are: scrolling at 300px, 70% table width, inline editing, jQuery UI
            // styling, and a 300px edit dialog. Editing and deleting stay off until they are set.
            Name = name;
            Scrollable = true;
            ScrollHeight = "300px";
            Editable = false;
            Deletable = false;
            Columns = columns;
            AjaxDataSource = dataSource;
            TableWidth = "70%";
            EditableTableInterface = Interface.Inline;
            // Params starts as an empty list so GetAddParams never sees null unless a caller
            // replaces it.
            Params = new List<TableParameter>();
            JQueryUI = true;
            EditDialogWidth = 300;
        }

        /// <summary>
        /// The name of the table.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The title of the table, will default to the .Name if empty.
        /// </summary>
        public string Title
        {
            get
            {
                // Both null and empty fall back to Name, so Title is only null when Name is.
                if (string.IsNullOrEmpty(_Title)) return Name;
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }
        /// <summary>
        /// Enable or disable the table being scrollable.  Defaults to true.
        /// </summary>
        public bool Scrollable { get; set; }
        /// <summary>
        /// Enable or disable the table's rows from being highlighted when selected.  Defaults to false.
        /// </summary>
        public bool SelectableRows { get; set; }
        /// <summary>
        /// The scrollable height of the table when scrolling is true.  Default is 300px.
        /// </summary>
        public string ScrollHeight { get; set; }
        /// <summary>
        /// The list of columns for the table
        /// </summary>
        public List<Column> Columns { get; set; }
        /// <summary>
        /// A collection of params to render as edit fields.  Will be populated with Table.Columns by default if not set.
        /// </summary>
        public List<TableParameter> Params { get; set; }
        /// <summary>
        /// Enable or disable to table being editable
        /// </summary>
        public bool Editable { get; set; }
        /// <summary>
        /// The text to display in the table's edit dialog.  If blank, displays "Edit Table"
        /// </summary>
        public string EditDialogText { get; set; }
        /// <summary>
        /// The edit dialog's initial width: defaults to 300px
        /// </summary>
        public int EditDialogWidth { get; set; }
        /// <summary>
        /// Enable or disable the table being deletable
        /// </summary>
        public bool Deletable { get; set; }
        /// <summary>
        /// Enable or disable the table being able to create new rows
        /// </summary>
        public bool Creatable { get; set; }
        /// <summary>
        /// Enable or disable the JQueryUI css class for the table.  Default is true.
        /// </summary>
        public bool JQueryUI { get; set; }
        /// <summary>
        /// The table's AJAX Datasource to load
        /// </summary>
        public string AjaxDataSource { get; set; }
        /// <summary>
        /// The URL to use for updating tables
        /// </summary>
        public string UpdateUrl { get; set; }
        /// <summary>
        /// The URL to use for deleting table rows
        /// </summary>
        public string DeleteUrl { get; set; }
        /// <summary>
        /// The URL to use for creating new entries to the table
        /// </summary>
        public string CreateUrl { get; set; }
        /// <summary>
        /// The data attributes to attach to each row.
        /// ex: RowDataAttribute = "Row" : <tr data-row="[row.Row]"></tr>
        /// </summary>
        public string RowDataAttribute { get; set; }
        /// <summary>
        /// The data attributes to attach to the table
        /// ex: TableDataAttribute = "Table, table" : <table table="[Table]></table>
        /// </summary>
        public string TableDataAttribute { get; set; }
        /// <summary>
        /// The width of the table.  Defaults to 70%
        /// </summary>
        public string TableWidth { get; set; }
        /// <summary>
        /// Javascript function to define actions that should be taken as the table is being redraws 
        /// <para>You may declare your JavascriptFunctions as:</para>
        /// <para>$(function(){ function(){} });</para>
        /// <para>(function(){})();</para>
        /// <para>function anonymous(){}</para>
        /// </summary>
        public JavascriptFunction TableDrawCallback { get; set; }
        /// <summary>
        /// Javascript function to define actions that should be taken as each row is being redrawn
        /// <para>You may declare your JavascriptFunctions as:</para>
        /// <para>$(function(){ function(){} });</para>
        /// <para>(function(){})();</para>
        /// <para>function anonymous(){}</para>
        /// </summary>
        public JavascriptFunction RowDrawCallback { get; set; }
        /// <summary>
        /// Text for the table's delete modal.  Defaults to Delete and template for WarningPanel
        /// </summary>
        public string DeleteModalText { get; set; }
        /// <summary>
        /// The width of the table's delete modal.  Default is 400
        /// </summary>
        public int DeleteDialogWidth { get; set; }
        /// <summary>
        /// The height of the table's delete modal.  Default is 150
        /// </summary>
        public int DeleteDialogHeight { get; set; }
        /// <summary>
        /// The interface for editing the table.  Allows for the creation of modals.  By default the system uses Inline editing.
        /// </summary>
        public Interface EditableTableInterface { get; set; }
        /// <summary>
        /// A collection of button names and functions to be added to the table.
        /// <para>ex: 'ButtonName':'function(){}' : 'Export':'function(){alert("Export triggered");}'</para>
        /// </summary>
        public Dictionary<string, string> CustomButtons { get; set; }
        /// <summary>
        /// A sorting list for the table.
        /// <para>The outer array is per column sorting and the inner array is column index and sortrder</para>
        /// ex: [ [0, 'asc'], [1, 'asc'] ]
        /// </summary>
        public string Sorting
        {
            get
            {
                // Only columns whose sSorting was assigned are included, and each is paired with
                // its position in Columns. For example, sorting on columns 0 and 2 gives [[ 0,
                // 'asc' ], [ 2, 'desc' ]]. With none assigned the result is [].
                return string.Format("[{0}]",
                                     string.Join(", ",
                                                 Columns.Where(x => x.sSorting != null)
                                                        .Select(x => string.Format("[ {0}, {1} ]", Columns.IndexOf(x), x.sSorting))
                                                        .ToArray()));
            }
        }
        /// <summary>
        /// A dictionary of parameter names and their sTitle/mData mappings in columns.
        /// <para>Useful when editing, adding or deleting custom columns.</para>
        /// </summary>
        public Dictionary<string, string> DataAttributeMappings { get; set; }
        /// <summary>
        /// Outputs the html/partial view for the JQueryDatatable
        /// </summary>
        /// <returns></returns>
        public string ToHtmlString()
        {
            // The Dialog interface gets no link columns here. Every other interface appends them
            // to Columns once per list, so rendering again adds none. This changes the column
            // indexes seen by Sorting and by the output.
            if (EditableTableInterface != Interface.Dialog && _linkColumnsAddedTo != Columns)
            {
                _linkColumnsAddedTo = Columns;
                if (Editable && Deletable)
                {
                    Columns.Add(new Column("EditLink"));
                    Columns.Add(new Column("DeleteLink"));
                }
                else if (!Editable && Deletable)
                {
                    Columns.Add(new Column("DeleteLink"));
                }
                else if (Editable && !Deletable)
                {
                    // With edit only, a blank column is added after EditLink, so the table ends up
                    // with the same number of extra columns as when both links are used.
                    Columns.Add(new Column("EditLink"));
                    Columns.Add(new Column());
                }
            }

            // The output is built only after the columns above are appended, so it includes them.
            var partial = new JQueryDataTablesOutput(this);
            return partial.TransformText();
        }
        /// <summary>
        /// Returns a list of TableParameters that are of the type "Add"
        /// </summary>
        /// <returns></returns>
        public List<TableParameter> GetAddParams()
        {
            // This returns a new list on every call, so changes to it do not affect Params.
            return Params.Where(x => x.IsAddParam).ToList();
        }

        private string _Title;
        private List<Column> _linkColumnsAddedTo;
    }
}
