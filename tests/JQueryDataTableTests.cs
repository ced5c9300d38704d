/*
 * Builds small tables named People, renders them with ToHtmlString and checks the markup and
 * script by substring, regex or count. Table, Params and EditableTable give each test fresh
 * objects. That matters because rendering appends link columns to Columns. The remaining tests
 * check Column.Serialize, TableParameter.GetEditor, JavascriptFunction.ToString, AppendLineFormat
 * and the table's derived properties on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using Xunit;

namespace JQueryDataTablesForMVC.Tests
{
    public class JQueryDataTableTests
    {
        /// <summary>
        /// The name "People" prefixes every element id and script function in the output, such as
        /// PeopleDataTableWrapper and PeopleInit.
        /// </summary>
        private static JQueryDataTable Table(params Column[] columns)
        {
            return new JQueryDataTable("People", "/People/List", columns.ToList());
        }

        /// <summary>
        /// The list holds a row id, two editable fields at columns 1 and 2, and a date field at
        /// column 3 that is not Editable but is in the add form. So the edit dialog leaves Joined
        /// out, while the add form shows three labels: Name, Job role and Joined.
        /// </summary>
        private static List<TableParameter> Params()
        {
            return new List<TableParameter>
            {
                new TableParameter { Name = "Id", IsRowID = true },
                new TableParameter { Name = "Name", ColumnNumber = 1, Editable = true, IsAddParam = true },
                new TableParameter
                {
                    Name = "Role", DisplayName = "Job role", ColumnNumber = 2, Editable = true, Editor = EditorTypes.DropDown, IsAddParam = true,
                    DropDownList = new[] { new SelectListItem { Value = "1", Text = "Clerk" } }
                },
                new TableParameter { Name = "Joined", ColumnNumber = 3, Editor = EditorTypes.Date, IsAddParam = true }
            };
        }

        /// <summary>
        /// With no EditableTableInterface set, rendering uses inline editing: it adds the EditLink
        /// and BLANK! columns and a click handler on "td .edit".
        /// </summary>
        private static JQueryDataTable EditableTable()
        {
            var table = Table(new Column("Name", "Name"), new Column("Role", "Role"));
            table.Editable = true;
            table.Params = Params();
            table.UpdateUrl = "/People/Update";
            return table;
        }

        /// <summary>
        /// Regex.Escape makes part match literally, so the brackets, dots and quotes in markup are
        /// not read as pattern syntax.
        /// </summary>
        private static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void ReadOnlyTableRendersWrapperFooterAndInitialisation()
        {
            // The width and "asc" on column 0 give 'aaSorting': [[ 0, 'asc' ]]. The defaults give
            // paging, a 300px vertical scroll and jQuery UI styling.
            var table = Table(new Column("Name", "Name", "100px", "asc"), new Column("Age", "Age"));
            table.TableWidth = "50%";
            table.RowDrawCallback = new JavascriptFunction { IsBodyOnly = true, Body = new[] { "markRow(nRow);" } };
            table.TableDrawCallback = new JavascriptFunction { IsBodyOnly = true, Body = new[] { "drawn();" } };
            var html = table.ToHtmlString();

            Assert.Contains("<div id=\"PeopleDataTableWrapper\" class=\"dataTableWrapper\" style=\"width:50%\">", html);
            // The footer has one cell per column, so two here.
            Assert.Equal(2, Count(html, "<td class='tdfooter'>"));
            Assert.Contains("PeopleInit('/People/List');", html);
            Assert.Contains("'sAjaxSource':url", html);
            Assert.Contains("'aaSorting': [[ 0, 'asc' ]]", html);
            Assert.Contains("'aoColumns':[" + table.Columns[0].Serialize() + ", " + table.Columns[1].Serialize() + "]", html);
            Assert.Contains("'bPaginate':true,\r\n            'sScrollY':'300px'", html);
            Assert.Contains("'bJQueryUI':true", html);
            // The row callback body runs only for rows without the isEdit class.
            Assert.Matches(@"RowDrawCallback\(nRow, aData\) \{\s*if\(!\$\(nRow\)\.hasClass\('isEdit'\)\)\{\s*markRow\(nRow\);", html);
            Assert.Matches(@"PeopleDrawCallback\(\)\{\s*drawn\(\);", html);
            // With no Params set, no PeopleParams array is written.
            Assert.DoesNotContain("var PeopleParams", html);

            table = Table(new Column("Name", "Name"));
            table.Scrollable = false;
            table.JQueryUI = false;
            html = table.ToHtmlString();
            // With Scrollable off, paging is off and sDom becomes 'frti', with no scroll height.
            // With JQueryUI off, bJQueryUI is left out rather than set to false.
            Assert.Contains("'bPaginate':false,\r\n            'sDom':'frti'", html);
            Assert.DoesNotContain("sScrollY", html);
            Assert.DoesNotContain("bJQueryUI", html);
        }

        [Fact]
        public void ColumnsSerialiseTitleDataWidthAndVisibility()
        {
            // sWidth appears only when a width is given. An mData holding a function is written
            // unquoted, so it runs as code.
            Assert.Equal("{ 'sTitle':'Name','mData':'name', 'sWidth':'10px'}", new Column("Name", "name", "10px").Serialize());
            Assert.Equal("{ 'sTitle':'Full','mData': function(d){return d.a;}}", new Column("Full", "function(d){return d.a;}").Serialize());
            Assert.Contains("<u>Edit</u>", new Column("EditLink").Serialize());
            Assert.Contains("<u>Delete</u>", new Column("DeleteLink").Serialize());
            // A column built with no arguments has no title, and its mData function returns an
            // empty string.
            Assert.Equal("{ 'mData':function(){return '';} }", new Column().Serialize());

            // In each constructor the bool true hides the column and turns off its search and
            // sort. False gives the same output as leaving the bool out. The sort direction never
            // shows in Serialize.
            const string hidden = ", 'bVisible': false, 'bSearchable':false, 'bSortable':false}";
            Assert.EndsWith(hidden, new Column("Key", "Key", true).Serialize());
            Assert.EndsWith(hidden, new Column("Key", "Key", "5px", true).Serialize());
            Assert.EndsWith(hidden, new Column("Key", "Key", "5px", "asc", true).Serialize());
            Assert.Equal("{ 'sTitle':'Age','mData':'Age'}", new Column("Age", "Age", false).Serialize());
            Assert.Equal("{ 'sTitle':'Age','mData':'Age', 'sWidth':'5px'}", new Column("Age", "Age", "5px", false).Serialize());
            Assert.Equal("{ 'sTitle':'Age','mData':'Age', 'sWidth':'5px'}", new Column("Age", "Age", "5px", "asc", false).Serialize());
        }

        [Fact]
        public void InlineEditingAddsEditLinkParamsAndUpdatePost()
        {
            var table = EditableTable();
            var html = table.ToHtmlString();

            // The second render matches the first, and Columns still has four entries, so the link
            // columns are added only once.
            Assert.Equal(html, table.ToHtmlString());
            Assert.Equal(new[] { "Name", "Role", "EditLink", "BLANK!" }, table.Columns.Select(c => c.sTitle));
            Assert.Equal(4, Count(html, "<td class='tdfooter'>"));
            // Params are written in list order. Id has ColumnIndex 0 and the Text editor because
            // neither is set on it.
            Assert.Contains("var PeopleParams = [{ 'Name' : 'Id', 'Editable': false, 'ColumnIndex':0, 'Value':'', 'Editor':'Text', 'IsRowID':true, 'DropDownList':[]", html);
            // Each dropdown item is written with its Text as 'Value' and its Value as 'Key'.
            Assert.Contains("{ 'Name' : 'Role', 'Editable': true, 'ColumnIndex':2, 'Value':'', 'Editor':'DropDown', 'IsRowID':false, 'DropDownList':[{ 'Value': 'Clerk','Key':'1' }]", html);
            Assert.Contains("$('body').on('click','#People td .edit'", html);
            Assert.Contains("$(td).next().html('<span class=\"cancel\"", html);
            // Before the update post, the row's editor values are copied into PeopleParams, which
            // is then sent as an object literal.
            Assert.Contains("PeopleSetParameterArrayValuesFromEditors(PeopleParams, tr);\r\n\t\t\t$.post('/People/Update', PeopleCreateObjectLiteralFromArray(PeopleParams))", html);

            table = EditableTable();
            table.Params[2].DropDownList = new[] { new SelectListItem { Value = "it's", Text = "O'Brien" } };
            Assert.Contains("'DropDownList':[{ 'Value': 'O\\u0027Brien','Key':'it\\u0027s' }]", table.ToHtmlString());
        }

        [Fact]
        public void DeletingAsksThenPostsToDeleteUrl()
        {
            var table = Table(new Column("Name", "Name"));
            table.Deletable = true;
            table.DeleteUrl = "/People/Delete";
            table.DeleteModalText = "Really remove?";
            table.DeleteDialogWidth = 250;
            table.DeleteDialogHeight = 120;
            var html = table.ToHtmlString();

            // Deletable appends a DeleteLink column. The custom text replaces the default
            // question, and the dialog takes the given size.
            Assert.Equal(new[] { "Name", "DeleteLink" }, table.Columns.Select(c => c.sTitle));
            Assert.Contains("<span id=\"PeopleDeleteModalText\">\r\n\t\t\t\tReally remove?", html);
            Assert.DoesNotContain("Are you sure", html);
            Assert.Contains("height: 120,\r\n\t\t\t\twidth: 250,", html);
            Assert.Contains("$.post('/People/Delete', PeopleCreateObjectLiteralFromArray(PeopleParams))", html);
            Assert.Contains("PeopleDeleteRow(tr);", html);

            table = Table(new Column("Name", "Name"));
            table.Deletable = true;
            table.Title = "Staff";
            html = table.ToHtmlString();
            // With no DeleteUrl the post goes to an empty URL, the dialog is 300 high by 500 wide,
            // and the question names the Title.
            Assert.Contains("html('Are you sure you want to delete this row from Staff')", html);
            Assert.Contains("height: 300,\r\n\t\t\t\twidth: 500,", html);
            Assert.Contains("$.post('', ", html);

            table.RowDataAttribute = "Id";
            html = table.ToHtmlString();
            // The row's data-id passes through a div's text() and then html(), so it is inserted
            // as escaped text.
            Assert.Contains("html('Are you sure you want to delete ' + $('<div/>').text($(tr).attr('data-id')).html() + ' from Staff')", html);
        }

        [Fact]
        public void DialogEditingReadsTheFormBeforeTheUpdatePost()
        {
            // In dialog mode no columns are added, even with Deletable set, and clicking a hovered
            // row opens the editor. The form has labels only for Editable params, so Joined is
            // absent.
            var table = EditableTable();
            table.EditableTableInterface = Interface.Dialog;
            table.SelectableRows = true;
            table.Deletable = true;
            table.EditDialogText = "Change the row";
            table.EditDialogWidth = 450;
            table.CustomButtons = new Dictionary<string, string> { { "Export", "function(){ exportRow(); }" } };
            var html = table.ToHtmlString();

            Assert.Equal(2, table.Columns.Count);
            Assert.Contains("<div id=\"PeopleRowEditorModal\" title=\"Edit Row\" style=\"display:none\">\r\n\t<p>Change the row</p>", html);
            Assert.Contains("<label>Name</label>", html);
            Assert.Contains(Params()[2].GetEditor(), html);
            Assert.DoesNotContain("<label>Joined</label>", html);
            Assert.Contains("$(nRow).mouseover(", html);
            Assert.Contains("$('body').on('click','#People tbody tr.ui-state-hover'", html);
            // A dropdown is set by matching option text, case-insensitively, against the
            // parameter's value.
            Assert.Contains("select[name=\"'+p.Name+'\"]').val(function(){ return $(this).children('option').filter(function(){ return $(this).text().toLowerCase() === String(p.Value).toLowerCase(); }).val(); });", html);
            Assert.Contains("width: 450,", html);
            // Update Row copies each named form field that exists into PeopleParams before
            // posting. Delete Row closes the dialog and deletes the selected row. Each custom
            // button is written as a name: function entry.
            Assert.Contains("'Update Row': function() { var tr = $(this); $.each(PeopleParams, function(index, p){ var field = tr.find('form [name=\"'+p.Name+'\"]'); if(field.length){p.Value = field.val();} }); $.post('/People/Update', PeopleCreateObjectLiteralFromArray(PeopleParams))", html);
            Assert.Contains("'Delete Row': function() { $(this).dialog('close'); PeopleDeleteRow(row); },", html);
            Assert.Contains("'Export':function(){ exportRow(); },", html);
            Assert.DoesNotContain("td .edit", html);
        }

        [Fact]
        public void CreatingRendersTheAddFormAndPostsItToCreateUrl()
        {
            // Creating renders an add form with one field per IsAddParam parameter. A label shows
            // DisplayName when set and Name otherwise, and a date field gets the datepicker class.
            // The form is serialized into the CreateUrl query string.
            var table = Table(new Column("Name", "Name"));
            table.Creatable = true;
            table.CreateUrl = "/People/Create";
            table.Params = Params();
            var html = table.ToHtmlString();

            // Cutting the markup to the add form makes the label count cover only its fields.
            var form = html.Substring(html.IndexOf("<form id=\"PeopleAddForm\">"));
            form = form.Substring(0, form.IndexOf("</form>"));
            Assert.Equal(3, Count(form, "<label>"));
            Assert.Contains("<label>Name: </label><br/>\r\n\t\t\t<input name='Name' id='Name' type='text' />", form);
            Assert.Contains("<label>Job role: </label>", form);
            Assert.Contains("<label>Joined: </label><br/>\r\n\t\t\t<input name='Joined' id='Joined' type='text' class='datepicker' />", form);
            Assert.Contains("$.post('/People/Create?'+$('#PeopleAddForm').serialize())", html);
            Assert.Contains("$('#PeopleAddButtonWrapper').css({'float':'right','margin':'10px'}).html(\"Add Record\").button();", html);

            // With no add params, the add modal is not rendered even though Creatable is still
            // true.
            table.Params = table.Params.Where(p => !p.IsAddParam).ToList();
            html = table.ToHtmlString();
            Assert.DoesNotContain("PeopleAddModal", html);
        }

        [Fact]
        public void GetEditorGivesAFieldForEachEditorType()
        {
            // Every editor type is built from the same parameter. Dropdown values and texts are
            // HTML-encoded: a'b gives a&#39;b and <A&B> gives &lt;A&amp;B&gt;.
            Func<EditorTypes, string> editor = type => new TableParameter
            {
                Name = "F", Editor = type, DropDownList = new[] { new SelectListItem { Value = "a'b", Text = "<A&B>" } }
            }.GetEditor();

            Assert.Equal("<input name='F' id='F' type='text' />", editor(EditorTypes.Text));
            Assert.Equal("<input name='F' id='F' type='number' />", editor(EditorTypes.Number));
            Assert.Equal("<input name='F' id='F' type='text' class='datepicker' />", editor(EditorTypes.Date));
            // Bool gives a True/False select with False selected.
            Assert.Equal("<select name='F' id=\"F\" ><option  value=\"True\">True</option><option  value=\"False\" selected>False</option></select>", editor(EditorTypes.Bool));
            const string select = "<select name='F' id=\"F\"><option value>Select</option><option value='a&#39;b'>&lt;A&amp;B&gt;</option></select>";
            Assert.Equal(select, editor(EditorTypes.DropDown));
            Assert.Equal(select, editor(EditorTypes.DropDownValue));
            // A value outside the enum gives an empty string.
            Assert.Equal("", editor((EditorTypes)99));
        }

        [Fact]
        public void JavascriptFunctionWritesEachForm()
        {
            var body = new[] { "a();", "b();" };
            // With both flags set, ImmediateInvoke wins and wraps the body in a jQuery IIFE.
            // Anonymous body lines are joined with nothing, named ones with "\n", and parameters
            // with ", ".
            Assert.Equal("(function($){ a();b(); }(jQuery));", new JavascriptFunction { Body = body, ImmediateInvoke = true, OnDomReady = true }.ToString());
            Assert.Equal("$(function () { a();b(); });", new JavascriptFunction { Body = body, OnDomReady = true, Anonymous = true }.ToString());
            Assert.Equal("function(x, y) { a();b(); }", new JavascriptFunction { Body = body, Anonymous = true, Parameters = new[] { "x", "y" } }.ToString());
            Assert.Equal("function() { a();b(); }", new JavascriptFunction { Body = body, Anonymous = true }.ToString());
            Assert.Equal("a();b();", new JavascriptFunction { Body = body, IsBodyOnly = true }.ToString());
            Assert.Equal("function go(x){ a();\nb(); }", new JavascriptFunction { Name = "go", Parameters = new[] { "x" }, Body = body }.ToString());
            Assert.Equal("function go(){ a();\nb(); }", new JavascriptFunction { Name = "go", Body = body }.ToString());
            // An empty body with IsBodyOnly throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new JavascriptFunction { Body = new string[0], IsBodyOnly = true }.ToString());
        }

        [Fact]
        public void AppendLineFormatAppendsAFormattedLine()
        {
            var builder = new StringBuilder("<");
            // AppendLineFormat returns the same builder, so calls chain. Each call adds the
            // formatted text and Environment.NewLine.
            Assert.Same(builder, builder.AppendLineFormat("{0}-{1}", 1, "a").AppendLineFormat("end"));
            Assert.Equal("<1-a" + Environment.NewLine + "end" + Environment.NewLine, builder.ToString());
        }

        [Fact]
        public void AddParamsTitleAndSortingRules()
        {
            var table = Table(new Column("A", "A", "", "asc"), new Column("B", "B"), new Column("C", "C", "", "desc"));
            table.Params = Params();
            // GetAddParams returns the IsAddParam params in order. Clearing the returned list
            // leaves the next call's result at three.
            var added = table.GetAddParams();
            Assert.Equal(new[] { "Name", "Role", "Joined" }, added.Select(p => p.Name));
            added.Clear();
            Assert.Equal(3, table.GetAddParams().Count);

            // An empty Title falls back to the table name.
            Assert.Equal("People", table.Title);
            table.Title = "";
            Assert.Equal("People", table.Title);
            table.Title = "Staff";
            Assert.Equal("Staff", table.Title);

            // Sorting lists [index, direction] for each column given a direction and skips column
            // 1. A null direction still adds an entry with '', and no direction at all gives [].
            Assert.Equal("[[ 0, 'asc' ], [ 2, 'desc' ]]", table.Sorting);
            Assert.Equal("[[ 0, '' ]]", Table(new Column("A", "A", "", null)).Sorting);
            Assert.Equal("[]", Table(new Column("A", "A")).Sorting);

            // A null list URL throws ArgumentNullException at render time, not in the constructor.
            Assert.Throws<ArgumentNullException>(() => new JQueryDataTable("People", null, new List<Column>()).ToHtmlString());
        }
    }
}
