using System.Web.Mvc;
using System.Linq;
using System;

namespace JQueryDataTablesForMVC
{
    /// <summary>
    /// Class to represent table columns.
    /// </summary>
    public class Column
    {
        /// <summary>
        /// Initializes a new instance of the Column class.
        /// </summary>
        public Column()
        {
            // "BLANK!" is a sentinel that Serialize recognises. A column built this way renders an
            // empty cell through a function that returns '' and has no heading.
            sTitle = "BLANK!";
            bVisible = true;
            bSearchable = true;
            bSortable = true;
        }

        /// <summary>
        /// Initializes a new instance of the Column class with a defined title.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        public Column(string title)
        {
            this.sTitle = title;
            this.bVisible = true;
            this.bSearchable = true;
            this.bSortable = true;
        }
        /// <summary>
        /// Initializes a new instance of the Column class with a defined title and data source.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        /// <param name="data">Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para></param>
        public Column(string title, string data)
        {
            this.sTitle = title;
            this.mData = data;
            this.bVisible = true;
            this.bSearchable = true;
            this.bSortable = true;
        }
        /// <summary>
        /// Initializes a new instance of the Column class with a defined title and data source.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        /// <param name="data">Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para></param>
        /// <param name="width">The width of the column as an absolute length, can be a CSS property value ("10px", "15em" or "50%"), or a number that will just be given a px extension. A CSS property value may not be valid for browsers prior to IE 7. Percentage values will not consistently render correctly when tables are sorted or filtered</param>
        public Column(string title, string data, string width)
        {
            this.sTitle = title;
            this.mData = data;
            this.sWidth = width;
            this.bVisible = true;
            this.bSearchable = true;
            this.bSortable = true;
        }
        /// <summary>
        /// Initializes a new instance of the Column class with a defined title and data source.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        /// <param name="data">Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para></param>
        /// <param name="width">The width of the column as an absolute length, can be a CSS property value ("10px", "15em" or "50%"), or a number that will just be given a px extension. A CSS property value may not be valid for browsers prior to IE 7. Percentage values will not consistently render correctly when tables are sorted or filtered</param>
        /// <param name="sorting">Define the sort order for the column when to sort automatically on and the first sort direction. This can be more than one array per column to provide a multi-column sorting ability.</param>
        public Column(string title, string data, string width, string sorting)
        {
            this.sTitle = title;
            this.mData = data;
            this.sWidth = width;
            this.sSorting = sorting;
            this.bVisible = true;
            this.bSearchable = true;
            this.bSortable = true;
        }
        /// <summary>
        /// Initializes a new instance of the Column class with a defined title and data source.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        /// <param name="data">Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para></param>
        /// <param name="hidden">Hide the column from the table. Does not include the column when deserializing the results into a model.</param>
        public Column(string title, string data, bool hidden)
        {
            this.sTitle = title;
            this.mData = data;
            // A hidden column is neither visible, searchable nor sortable. Serialize only writes
            // bVisible explicitly, and when it is false it writes all three as false.
            this.bVisible = !hidden;
            this.bSearchable = !hidden;
            this.bSortable = !hidden;
        }
        /// <summary>
        /// Initializes a new instance of the Column class with a defined title and data source.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        /// <param name="data">Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para></param>
        /// <param name="width">The width of the column as an absolute length, can be a CSS property value ("10px", "15em" or "50%"), or a number that will just be given a px extension. A CSS property value may not be valid for browsers prior to IE 7. Percentage values will not consistently render correctly when tables are sorted or filtered</param>
        /// <param name="hidden">Hide the column from the table. Does not include the column when deserializing the results into a model.</param>
        public Column(string title, string data, string width, bool hidden)
        {
            this.sTitle = title;
            this.mData = data;
            this.bVisible = !hidden;
            this.bSearchable = !hidden;
            this.bSortable = !hidden;
            this.sWidth = width;
        }
        /// <summary>
        /// Initializes a new instance of the Column class with a defined title and data source.
        /// </summary>
        /// <param name="title">The text for the column's heading. Accepts HTML markup.</param>
        /// <param name="data">Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para></param>
        /// <param name="width">The width of the column as an absolute length, can be a CSS property value ("10px", "15em" or "50%"), or a number that will just be given a px extension. A CSS property value may not be valid for browsers prior to IE 7. Percentage values will not consistently render correctly when tables are sorted or filtered</param>
        /// <param name="sorting">Define the sort order for the column when to sort automatically on and the first sort direction. This can be more than one array per column to provide a multi-column sorting ability.</param>
        /// <param name="hidden">Hide the column from the table. Does not include the column when deserializing the results into a model.</param>
        public Column(string title, string data, string width, string sorting, bool hidden)
        {
            this.sTitle = title;
            this.mData = data;
            this.bVisible = !hidden;
            this.bSearchable = !hidden;
            this.bSortable = !hidden;
            this.sWidth = width;
            this.sSorting = sorting;
        }
        /// <summary>
        /// The title of the column, which will be displayed in the table header region.
        /// </summary>
        public string sTitle { get; set; }
        /// <summary>
        /// Enable or disable filtering on the data in this column.
        /// </summary>
        public bool bSearchable { get; set; }
        /// <summary>
        /// Enable or disable sorting on this column.
        /// </summary>
        public bool bSortable { get; set; }
        /// <summary>
        /// Map to cell data, either as a string or as a JavaScript function that takes the source data, type and row passed to it and return the value for DataTables to use for the data (type detection, sorting, filtering etc).
        /// <para>JavaScript functions must be enclosed in curly braces- i.e. { JSFunction(){...}}</para>
        /// </summary>
        public string mData { get; set; }
        /// <summary>
        /// Show or hide a column.
        /// </summary>
        public bool bVisible { get; set; }
        /// <summary>
        /// The width of the column as an absolute length, can be a CSS property value ('10px', '15em' or '50%'), or a number that will just be given a px extension. A CSS property value may not be valid for browsers prior to IE 7.
        /// </summary>
        public string sWidth { get; set; }
        /// <summary>
        /// The sort order for the column when to sort automatically on and the first sort direction. This can be more than one array per set to provide advanced multi-column sorting ability.
        /// </summary>
        public string sSorting
        {
            get { return _sSorting; }
            set
            {
                // The value is wrapped in single quotes so Sorting can paste it in as a JavaScript
                // string literal. For example, "asc" becomes 'asc', which gives [ 0, 'asc' ]. A
                // null value becomes '' rather than null, so the column still counts as sorted.
                _sSorting = string.Format("'{0}'", value);
            }
        }

        /// <summary>
        /// This stays null until sSorting is assigned. JQueryDataTable.Sorting relies on that null
        /// to leave the column out of the initial sort list.
        /// </summary>
        private string _sSorting;
        /// <summary>
        /// Returns a JQueryDataTables column javascript object.
        /// </summary>
        /// <returns>A string representing the column javascript object for the JQueryDataTable object.</returns>
        public string Serialize()
        {
            // The reserved titles are checked before mData is read, so the EditLink, DeleteLink
            // and BLANK! columns need no mData, and their title never appears in the output.
            if (sTitle == "EditLink")
                return "{ 'mData': function () { return '<span class=\"edit\" style=\"color: #333333;cursor:pointer;\" ><u>Edit</u></span>'; } }";
            if (sTitle == "DeleteLink")
                return "{ 'mData': function() { return '<span class=\"delete\" style=\"color: #333333;cursor:pointer;\" ><u>Delete</u></span>'; } }";
            if (sTitle == "BLANK!")
                return "{ 'mData':function(){return '';} }";
            // mData must not be null here. Any value containing "function" anywhere is emitted
            // unquoted as raw script. sTitle, mData and sWidth are inserted as they are, so they
            // must not contain a single quote.
            if (mData.Contains("function"))
                return "{ 'sTitle':'" + sTitle + "','mData': " + mData + (string.IsNullOrEmpty(sWidth) ? "" : ", 'sWidth':'" + sWidth + "'") + (bVisible ? "" : ", 'bVisible': false, 'bSearchable':false, 'bSortable':false") + "}";
            // For example, title "Name", data "name" and width "10px" give {
            // 'sTitle':'Name','mData':'name', 'sWidth':'10px'}. An empty width is omitted.
            return "{ 'sTitle':'" + sTitle + "','mData':'" + mData + "'" + (string.IsNullOrEmpty(sWidth) ? "" : ", 'sWidth':'" + sWidth + "'") + (bVisible ? "" : ", 'bVisible': false, 'bSearchable':false, 'bSortable':false") + "}";
        }
    }
}
