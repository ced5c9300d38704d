/*
 * Builds an employee table with a hidden Id column and with editing, deleting and creating turned
 * on, then prints the markup and script it renders to the console.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using JQueryDataTablesForMVC;

namespace Example
{
    /// <summary>
    /// Builds the table that a Razor view would write out with @table, and prints its markup and script.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The bool argument hides Id and turns off its search and sort. The "asc" on Name
            // makes the table start sorted on column 0.
            var table = new JQueryDataTable("Employees", "/Employees/List", new List<Column>
            {
                new Column("Id", "Id", true),
                new Column("Name", "Name", "150px", "asc"),
                new Column("Age", "Age"),
                new Column("Active", "Active"),
                new Column("Role", "Role")
            })
            {
                // Title replaces the table name in prompts such as the delete question. With
                // RowDataAttribute set to "Id", that question quotes each row's data-id attribute.
                Title = "Staff",
                Editable = true,
                Deletable = true,
                Creatable = true,
                RowDataAttribute = "Id",
                UpdateUrl = "/Employees/Update",
                DeleteUrl = "/Employees/Delete",
                CreateUrl = "/Employees/Create",
                Params = new List<TableParameter>
                {
                    new TableParameter { Name = "Id", IsRowID = true },
                    new TableParameter { Name = "Name", ColumnNumber = 1, Editable = true, IsAddParam = true },
                    new TableParameter { Name = "Age", ColumnNumber = 2, Editable = true, Editor = EditorTypes.Number, IsAddParam = true },
                    new TableParameter { Name = "Active", ColumnNumber = 3, Editable = true, Editor = EditorTypes.Bool, IsAddParam = true },
                    new TableParameter
                    {
                        Name = "Role", DisplayName = "Job role", ColumnNumber = 4, Editable = true, Editor = EditorTypes.DropDown, IsAddParam = true,
                        DropDownList = new List<SelectListItem>
                        {
                            new SelectListItem { Value = "1", Text = "Manager" },
                            new SelectListItem { Value = "2", Text = "Clerk" }
                        }
                    }
                }
            };
            // Rendering may append link columns, such as EditLink, to table.Columns.
            Console.WriteLine(table.ToHtmlString());
        }
    }
}
