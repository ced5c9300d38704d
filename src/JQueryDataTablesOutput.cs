using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace JQueryDataTablesForMVC
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "12.0.0.0")]
	public class JQueryDataTablesOutput : JQueryDataTablesOutputBase
	{
        private JQueryDataTable Table;
        
                public virtual string TransformText()
        {
            this.Write("\r\n\r\n  <div id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteModal\" title=\"Delete Row From ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Title));
            this.Write("?\" style=\"display:none\">\r\n\t<p>\r\n\t\t<span class=\"ui-icon ui-icon-alert\" style=\"fl" +
                    "oat:left; margin:0 7px 20px 0;\"></span>\r\n\t\t<span id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteModalText\">\r\n\t\t");
 if(!string.IsNullOrEmpty(Table.DeleteModalText)){ 
            this.Write("\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.DeleteModalText));
            this.Write("\r\n\t\t");
 } 
            this.Write("\t\t</span>\r\n\t</p>\r\n  </div>\r\n\r\n  ");
 if(Table.GetAddParams().Count > 0 && Table.Creatable){ 
            this.Write("  <div id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModal\" title=\"Add Record to ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Title));
            this.Write("?\" style=\"width:100%;display:none\">\r\n  <div id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModalOverlay\" style=\"display:none;\" >\r\n\t<div style=\"width:100%\">\r\n\t\r\n\t\t<h4 sty" +
                    "le=\"margin-left:10px;margin-top:10px;float:right;display:inline;\">Please wait... " +
                    "this can take several minutes!</h4>\r\n\t\t\r\n\t</div>\r\n\t<br/><br/>\r\n  </div>\r\n  \r\n  <" +
                    "p>All Fields Are Required!</p>\r\n\t<form id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddForm\">\r\n\t\t");
foreach(TableParameter p in Table.GetAddParams()){ 
            this.Write("\t\t\t<label>");
            this.Write(ToStringHelper.ToStringWithCulture(string.IsNullOrEmpty(p.DisplayName) ? p.Name : p.DisplayName));
            this.Write(": </label><br/>\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(p.GetEditor()));
            this.Write("\r\n\t\t\t<br/>\r\n\t\t");
} 
            this.Write("\t</form>\r\n \t</p>\r\n  </div>\r\n  ");
 } 
            this.Write("\r\n  ");
 if(Table.EditableTableInterface == Interface.Dialog){ 
            this.Write("  <div id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowEditorModal\" title=\"Edit Row\" style=\"display:none\">\r\n\t<p>");
            this.Write(ToStringHelper.ToStringWithCulture(Table.EditDialogText == null ? "" : Table.EditDialogText));
            this.Write("</p>\r\n\t<form id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowEditorModalForm\" >\r\n\t");
 foreach(TableParameter p in Table.Params){ 
            this.Write("\t\t");
 if(p.Editable){ 
            this.Write("\t\t<label>");
            this.Write(ToStringHelper.ToStringWithCulture(p.Name));
            this.Write("</label>\r\n\t\t<br/>\r\n\t\t<div style=\"display:block;width:100%\">\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(p.GetEditor()));
            this.Write("\r\n\t\t</div>\r\n\t\t<br/>\t\t\r\n\t\t");
 } 
            this.Write("\t");
 } 
            this.Write("\t</form>\r\n  </div>\r\n  ");
 } 
            this.Write("  \r\n  \r\n  <div id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DataTableWrapper\" class=\"dataTableWrapper\" style=\"width:");
            this.Write(ToStringHelper.ToStringWithCulture(Table.TableWidth));
            this.Write("\">           \r\n    <table id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("\" cellpadding=\"4\" style=\"width:100%\" >\r\n\t\t <thead></thead>\r\n\t\t <tbody id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("\"></tbody>\r\n         <tfoot>\r\n\t\t \t <tr>\r\n\t\t\t ");
 foreach (Column col in Table.Columns) { 
            this.Write("\t\t\t\t <td class='tdfooter'>&nbsp;</td>\r\n\t\t\t ");
 } 
            this.Write("             </tr>\r\n         </tfoot>\r\n     </table>\r\n  </div>\r\n  <script type=" +
                    "\'text/javascript\'>\r\n    //Global Variables\r\n\tvar ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(";\r\n    var isEdit = false;\r\n\t");
 if(Table.Editable || Table.Deletable){ 
            this.Write("    var ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params = [");
            this.Write(ToStringHelper.ToStringWithCulture(string.Join(",", Table.Params.Select(p => string.Format("{{ 'Name' : '{0}', 'Editable': {1}, 'ColumnIndex':{2}, 'Value':'', 'Editor':'{3}', 'IsRowID':{4}, 'DropDownList':[{5}], 'IsTableID':{6}, 'IsDataAttribute':{7}, 'DataMapping':'{8}', 'ValueMatch':'{9}' }}",
            HttpUtility.JavaScriptStringEncode(p.Name),p.Editable.ToString().ToLower(),p.ColumnNumber,p.Editor, p.IsRowID.ToString().ToLower(),
            (p.DropDownList == null ? "" : string.Join(", ",p.DropDownList.Select(x => string.Format("{{ 'Value': '{0}','Key':'{1}' }}",HttpUtility.JavaScriptStringEncode(x.Text),HttpUtility.JavaScriptStringEncode(x.Value))))),
            p.IsTableID.ToString().ToLower(),p.IsDataAttribute.ToString().ToLower(),p.DataMapping,p.ValueMatch)))));
            this.Write("];\r\n\tvar ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowColor;\r\n    \r\n\t\r\n\r\n\t//function to set parameterArrayValues\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetParameterArrayValues(paramsArray,row) {\r\n\t\t$.each(paramsArray, function(index,p" +
                    "){\r\n\t\t\tif(p.IsRowID){p.Value = $(row).data(\'id\'); }\r\n\t\t\telse if(p.IsDataAttrib" +
                    "ute){p.Value = $(row).data(p.Name);}\r\n\t\t\telse if(p.IsTableID){p.Value = $(row).da" +
                    "ta(\'tableid\');}\r\n\t\t\t//else if(p.Editor == \"DropDownValue\"){ p.Value = $(row).at" +
                    "tr(\'data-\'+p.ValueMatch); }\r\n            else{p.Value = $(row).children(\'td[data-" +
                    "id=\"\' + p.Name + \'\"]\').html().replace(\'<\',\'\').replace(\'>\',\'\');}\r\n\t\t\treturn true;\r" +
                    "\n\t\t});\r\n    }\r\n    \r\n\t//function to set table values from parameters array\r\n   " +
                    " function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetValuesFromParameters(paramsArray,row) {\r\n\t\t$.each(paramsArray, function (index" +
                    ",p) {\r\n\t\t\tif(p.Editable)$(row).children(\'td[data-id=\"\' + p.Name + \'\"]\').html" +
                    "(p.Value);\r\n        });\r\n\t}\r\n\t\r\n\t//function to set parameter values from edito" +
                    "rs for update\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetParameterArrayValuesFromEditors(paramsArray,row) {\r\n\t\t$.each(paramsArray, fu" +
                    "nction (index, p) {\r\n\t\t\tvar field = $(row).children(\'td[data-id=\"\' + p.Name + " +
                    "\'\"]\');\r\n            if(p.IsRowID){p.Value = $(row).attr(\'data-id\');}\r\n\t\t\telse" +
                    " if(p.IsDataAttribute){p.Value = $(row).data(p.Name);}\r\n\t\t\telse if(p.IsTableID){" +
                    "p.Value = $(row).attr(\'data-tableid\');}\r\n            else if(!p.Editable){p.Valu" +
                    "e = $(field).html();}\r\n            else if(p.Editor == \'Bool\'){p.Value = $(field" +
                    ").children(\':first\').val() === \'True\';}\r\n            else{p.Value = $(field).chi" +
                    "ldren(\':first\').val();}\r\n        });\r\n    }\r\n     \r\n\t\r\n\r\n\t//function to cre" +
                    "ate the html editors for the specified parameter rows\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("CreateEditorsForParameters(paramsArray,row) {\r\n\t\t$.each(paramsArray, function (" +
                    "index, p) {\r\n\t\t\tvar field = $(row).children(\'td[data-id=\"\' + p.Name + \'\"]\'); \r" +
                    "\n            var width = $(field).width();\r\n            if(p.Editable) {\r\n\t\t\t\tsw" +
                    "itch(p.Editor) {\r\n\t\t\t\t\tcase \'Bool\':\r\n\t\t\t\t\t\t$(field).html(\'<select ><option" +
                    " \' + (p.Value === \'true\' ? \'selected\' : \'\') + \' value=\"True\">True</option><opti" +
                    "on \' + (p.Value === \'false\' ? \'selected\' : \'\') + \' value=\"False\">False</option></" +
                    "select>\');\r\n\t\t\t\t\t\tbreak;\r\n\t\t\t\t\tcase \'Text\':\r\n\t\t\t\t\t\t$(field).html(\'<inpu" +
                    "t type=\"text\" style=\"width:\' + width + \'px;\" value=\"\' + String(p.Value).replace(/\"/g, \'&quot;\') + \'\" />\');\r\n\t\t\t" +
                    "\t\t\tbreak;\r\n\t\t\t\t\tcase \'Number\':\r\n\t\t\t\t\t\t$(field).html(\'<input type=\"number\" " +
                    "style=\"width:\' + width + \'px;\" value=\"\' + String(p.Value).replace(/\"/g, \'&quot;\') + \'\" />\');\r\n\t\t\t\t\t\tbreak;\r\n" +
                    "\t\t\t\t\tcase \'DropDown\':\r\n\t\t\t\t\t\tvar markup = \'<select>\';\r\n\t\t\t\t\t\tmarkup += " +
                    "\'<option \'+(p.Value == \'\' ? \'selected\' : \'\')+\' value>Select</option>\';\r\n\t\t\t\t" +
                    "\t\t$.each(p.DropDownList, function(index, item){\r\n\t\t\t\t\t\t\tmarkup += \'<option" +
                    " \'+(p.Value == item.Value ? \'selected\' : \'\')+\' value=\"\'+$(\'<div/>\').text(item.Key).html().replace(/\"/g, \'&quot;\')+\'\">\'+$(\'<div/>\').text(item.Valu" +
                    "e).html()+\'</option>\';\r\n\t\t\t\t\t\t});\r\n\t\t\t\t\t\tmarkup += \'</select>\';\r\n\t\t\t\t\t\t$(field" +
                    ").html(markup);\r\n\t\t\t\t\t\tbreak;\r\n\t\t\t\t\tcase \'DropDownValue\':\r\n\t\t\t\t\t\tvar mark" +
                    "up = \'<select>\';\r\n\t\t\t\t\t\tmarkup += \'<option \'+(p.Value == \'\' ? \'selected\' : \'\'" +
                    ")+\' value>Select</option>\';\r\n\t\t\t\t\t\t$.each(p.DropDownList, function(index, i" +
                    "tem){\r\n\t\t\t\t\t\t\tmarkup += \'<option \'+($(row).attr(\'data-\'+p.ValueMatch) == item." +
                    "Key ? \'selected\' : \'\')+\' value=\"\'+$(\'<div/>\').text(item.Key).html().replace(/\"/g, \'&quot;\')+\'\">\'+$(\'<div/>\').text(item.Value).html()+\'</option>\';\r\n\t\t\t" +
                    "\t\t\t});\r\n\t\t\t\t\t\tmarkup += \'</select>\';\r\n\t\t\t\t\t\t$(field).html(markup);\r\n\t\t\t\t" +
                    "\t\tbreak;\r\n\t\t\t\t\tcase \'Date\':\r\n\t\t\t\t\t\t$(field).html(\'<input type=\"text\" clas" +
                    "s=\"datepicker\" value=\"\' + String(p.Value).replace(/\"/g, \'&quot;\') + \'\" />\');\r\n\t\t\t\t\t\tbreak;\r\n                }\r" +
                    "\n            }\r\n        });\r\n    }\r\n    \r\n\t//Create Object literal to pass param" +
                    "eters through post methods\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("CreateObjectLiteralFromArray(paramsArray){\r\n\t\tvar data = {};\r\n        $.each(par" +
                    "amsArray, function (index, p) {\r\n\t\t\tdata[p.Name] = p.Value;\r\n        });\r\n\t\t\r\n       " +
                    " return data;\r\n    }\r\n    \r\n    //function to clear param array\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ClearParamValues(paramsArray) {\r\n\t\t$.each(paramsArray, function (index, p) {\r\n" +
                    "\t\t\tp.Value = \'\';\r\n        });\r\n\t\t\r\n    }                   \r\n    ");
 } 
            this.Write("\r\n\t//Table Refresh Function\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RefreshTable(p) {\r\n\t\tif (");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(") {\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(".DataTable().destroy();\r\n            var url = \'");
            this.Write(ToStringHelper.ToStringWithCulture(Table.AjaxDataSource));
            this.Write("/\' + (p ? p : \'\');\r\n            ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Init(url);\r\n\t\t\t");
 if(Table.Creatable){ 
            this.Write("\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddButtonWrapper\').css({\'float\':\'right\',\'margin\':\'10px\'}).html(\"Add Record\").b" +
                    "utton();\r\n\t\t\t");
 } 
            this.Write("        }\r\n    }\r\n    \r\n\t//Created Row callback to set data attributes of ro" +
                    "ws\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowDrawCallback(nRow, aData) {\r\n\t\t\r\n\t\tif(!$(nRow).hasClass(\'isEdit\')){\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.RowDrawCallback == null ? "" : Table.RowDrawCallback.ToString()));
            this.Write("\r\n\t\t}\r\n\t\t\r\n\t\t");
 if(Table.SelectableRows && Table.EditableTableInterface == Interface.Dialog){ 
            this.Write("\t\t$(nRow).mouseover(function(){\r\n\t\t\t\t\tif(!$(this).hasClass(\'.isEdit\'))\r\n\t\t\t\t" +
                    "\t\t$(this).addClass(\"ui-state-hover\").css(\'border\',\'none\').css(\'font-weight\',\'no" +
                    "rmal\');\r\n                })\r\n\t\t\t\t.mouseout(function(){\r\n\t\t\t\t\tif(!$(this)." +
                    "hasClass(\'.isEdit\'))\r\n\t\t\t\t\t\t$(this).removeClass(\"ui-state-hover\");\r\n\t\t\t });\r\n\t" +
                    "\t$(nRow).css(\'cursor\',\'pointer\');\r\n\t\t");
 } 
            this.Write("\t\t\r\n\r\n\t\tif(aData!=null){\r\n\t\t");
 if(Table.Params != null){ 
            this.Write("\t\t");
 foreach(TableParameter p in Table.Params){ 
            this.Write("\t\t");
 if(p.IsDataAttribute){ 
            this.Write("\t\t$(nRow).attr(\'data-");
            this.Write(ToStringHelper.ToStringWithCulture(HttpUtility.JavaScriptStringEncode(p.Name)));
            this.Write("\', aData.");
            this.Write(ToStringHelper.ToStringWithCulture(p.DataMapping));
            this.Write(");\r\n\t\t");
 } else{ 
            this.Write("\t\t$(nRow).children(\':nth-child(");
            this.Write(ToStringHelper.ToStringWithCulture(p.ColumnNumber));
            this.Write(")\').attr(\'data-id\',\'");
            this.Write(ToStringHelper.ToStringWithCulture(HttpUtility.JavaScriptStringEncode(p.Name)));
            this.Write("\');\r\n\t\t");
 } 
            this.Write("\t\t");
 } 
            this.Write("\t\t");
 } 
            this.Write("\t\t");
 if(!string.IsNullOrEmpty(Table.RowDataAttribute)){ 
            this.Write("\t\t$(nRow).attr(\'data-id\', aData.");
            this.Write(ToStringHelper.ToStringWithCulture(Table.RowDataAttribute));
            this.Write(");\r\n\t\t");
 } 
            this.Write("\t\t");
 if(!string.IsNullOrEmpty(Table.TableDataAttribute)){ 
            this.Write("\t\t$(nRow).attr(\'data-tableid\', aData.");
            this.Write(ToStringHelper.ToStringWithCulture(Table.TableDataAttribute));
            this.Write(");\r\n\t\t");
 } 
            this.Write("\t\t}\r\n    }\r\n\r\n\t//Recursive Method to remove alert messages\r\n\tfunction ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("FadeOutAlert() {\r\n\t\tsetTimeout(function () {\r\n\t\t\tvar message = $(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Messages\').children(\':last\');\r\n\t\t\tmessage.fadeOut(1500, \'linear\', function () {" +
                    "\r\n\t\t\t\tif (message.prev().length) {\r\n\t\t\t\t\tmessage.prev().fadeOut(1500, \'linear" +
                    "\', ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("FadeOutAlert);\r\n\t\t\t\t}\r\n\t\t\t\tmessage.remove();\r\n            });\r\n        }, 20" +
                    "00);\r\n    }\r\n    \r\n\t//Show Message Method (makes call to recursive removal metho" +
                    "d)\r\n\tfunction ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(message,success) {\r\n\t\tvar icon = success ? \'check\': \'alert\';\r\n     " +
                    "   var state = success ? \'highlight\' : \'error\';\r\n        $(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Messages\').prepend(\'<div class=\"ui-widget ui-state-\'+state+\' ui-corner-all\" style" +
                    "=\"padding:15px;margin-bottom:20px;display:none;\"><span class=\"ui-icon ui-icon-\'+" +
                    "icon+\'\" style=\"float: left;\"></span><strong>Alert:&nbsp</strong>\'+$(\'<div/>\').text(message).html()+\'</div>" +
                    "\');\r\n        $(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Messages\').children(\':first\').slideDown(\'fast\', function () { setTimeout(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("FadeOutAlert,2000); });\r\n    }\r\n    \r\n\tfunction ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DrawCallback(){\r\n\t\t\r\n\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.TableDrawCallback == null ? "" : Table.TableDrawCallback.ToString()));
            this.Write("\r\n\t\t\r\n\t}\r\n\r\n\tfunction ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteRow(tr){\r\n\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetParameterArrayValues(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params, $(tr));\r\n\t\t\t");
if(!string.IsNullOrEmpty(Table.RowDataAttribute) && string.IsNullOrEmpty(Table.DeleteModalText)){ 
            this.Write("\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteModalText\').html(\'Are you sure you want to delete \' + $(\'<div/>\').text($(tr).attr(\'data-i" +
                    "d\')).html() + \' from ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Title));
            this.Write("\');\r\n\t\t\t");
 }else if(string.IsNullOrEmpty(Table.RowDataAttribute) && string.IsNullOrEmpty(Table.DeleteModalText)){ 
            this.Write("\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteModalText\').html(\'Are you sure you want to delete this row from ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Title));
            this.Write("\');\r\n\t\t\t");
 } 
            this.Write("\t\t\t\r\n\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteModal\').dialog({\r\n\t\t\t\tresizable: false,\r\n\t\t\t\theight: ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.DeleteDialogHeight > 0 ? Table.DeleteDialogHeight : 300));
            this.Write(",\r\n\t\t\t\twidth: ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.DeleteDialogWidth > 0 ? Table.DeleteDialogWidth : 500));
            this.Write(",\r\n\t\t\t\tmodal: true,\r\n\t\t\t\tautoOpen: true,\r\n\t\t\t\tbuttons: {\r\n\t\t\t\t\t\"Del" +
                    "ete\": function() {\r\n\t\t\t\t\t\t$(this).dialog(\'close\');\r\n\t\t\t\t\t\t$.post(\'");
            this.Write(ToStringHelper.ToStringWithCulture(Table.DeleteUrl == null ? "" : Table.DeleteUrl));
            this.Write("\', ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("CreateObjectLiteralFromArray(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params))\r\n\t\t\t\t\t\t\t.done(function () {\r\n\t\t\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Record Deleted\', true);\r\n\t\t\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RefreshTable();\r\n\t\t\t\t\t\t\t})\r\n\t\t\t\t\t\t\t.fail(function (data) {\r\n\t\t\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Delete Failed: \'+data.responseText, false);\r\n\t\t\t\t\t\t\t});\r\n\t\t\t\t\t}," +
                    "\r\n\t\t\t\t\t\"Cancel\" : function() {\r\n\t\t\t\t\t\t$(this).dialog(\'close\');\r\n\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Delete Canceled\', true);\r\n\t\t\t\t\t}\r\n\t\t\t\t}\r\n\t\t\t});\r\n\t\t\r\n\t}\r" +
                    "\n\r\n\t//jQuery Datatables initialization\r\n    function ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Init(url) {\r\n\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(" = $(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("\').dataTable({\r\n\t\t\t\'bRetrieve\':true,\r\n            \'bDestroy\':true,\r\n            \'bDeferRe" +
                    "nder\':true,\r\n            \'bProcessing\':true,\r\n            \'bAutoWidth\':false,\r\n\t\t" +
                    "\t\'bSortClasses\':false,\r\n            \'sAjaxSource\':url,\r\n            \'sAjaxDataProp" +
                    "\':\'\',\r\n\t\t\t\'aaSorting\': ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Sorting));
            this.Write(",\r\n            ");
 if(Table.Scrollable){ 
            this.Write("            \'bPaginate\':true,\r\n            \'sScrollY\':\'");
            this.Write(ToStringHelper.ToStringWithCulture(Table.ScrollHeight));
            this.Write("\',\r\n            \'sDom\':\'<\"H\"Tfr>t<\"F\"i<\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddButtonWrapper\">S>\',\r\n            ");
 }else{ 
            this.Write("            \'bPaginate\':false,\r\n            \'sDom\':\'frti\',\r\n            ");
 } 
            this.Write("            \'fnRowCallback\':");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowDrawCallback,\r\n            \'fnDrawCallback\':");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DrawCallback,\r\n\t\t\t");
 if(Table.JQueryUI){ 
            this.Write("            \'bJQueryUI\':true,\r\n\t\t\t");
 } 
            this.Write("          \t\'aoColumns\':[");
            this.Write(ToStringHelper.ToStringWithCulture(string.Join(", ",Table.Columns.Select(c => c.Serialize()))));
            this.Write("]\r\n        });\r\n    }\r\n    \r\n\t//OnDomReady stuff\r\n\t$(function() {\r\n\r\n\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Init(\'");
            this.Write(ToStringHelper.ToStringWithCulture(Table.AjaxDataSource));
            this.Write("\');\r\n\t\t");
 if(Table.Creatable){ 
            this.Write("\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddButtonWrapper\').css({\'float\':\'right\',\'margin\':\'10px\'}).html(\"Add Record\").bu" +
                    "tton();\r\n\t\t");
 } 
            this.Write("        $(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DataTableWrapper .datepicker\').datepicker();\r\n\t\t\r\n\t\t");
 if(Table.EditableTableInterface == Interface.Inline){ 
            this.Write("\t\t");
 if(Table.Editable){ 
            this.Write("        //on click handler for all edit links\r\n        $(\'body\').on(\'click\'" +
                    ",\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(" td .edit\', function() {\r\n\t\t\tif ($(\'.isEdit\').length) {\r\n\t\t\t\tvar oldTr = $(" +
                    "\'.isEdit\');\r\n\t\t\t\t$(oldTr).find(\'.cancel\').click();\r\n            }\t\t\t\r\n\t\t\tis" +
                    "Edit = true;\r\n\t\t\tvar td = $(this).closest(\'td\');\r\n\t\t\tvar tr = $(td).closest(\'tr" +
                    "\');\r\n\t\t\t$(tr).addClass(\'isEdit\');\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetParameterArrayValues(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params, tr);\r\n\t\t\t$(td).html(\'<span class=\"update\" style=\"cursor:pointer;\" ><u>Up" +
                    "date</u></span>\');\r\n\t\t\t$(td).next().html(\'<span class=\"cancel\" style=\"cursor:point" +
                    "er;\" ><u>Cancel</u></span>\');\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("CreateEditorsForParameters(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params, tr);\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowColor = $(tr).css(\'background-color\');\r\n\t\t\t$(tr).css(\'background-color\', \'#328" +
                    "efd\').css(\'color\', \'white\');\r\n\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DataTableWrapper .datepicker\').datepicker();\r\n        });\r\n        \r\n\t\r\n\t\t//on" +
                    "click handler for all cancel links\r\n\t\t$(\'body\').on(\'click\',\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(" td .cancel\', function() {\r\n\t\t\tvar td = $(this).closest(\'td\');");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ClearParamValues\r\n\t\t\tvar tr = $(td).closest(\'tr\');\r\n\t\t\t\r\n\t\t\t\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetValuesFromParameters(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params,tr);\r\n\t\t\t$(td).prev().html(\'<span class=\"edit\" style=\"cursor:pointer;\"><u" +
                    ">Edit</u></span>\');\r\n            ");
 if(Table.Deletable){ 
            this.Write("            $(td).html(\'<span class=\"delete\" style=\"cursor:pointer;\"><u>Delete</u></sp" +
                    "an>\');\r\n            ");
 }else{ 
            this.Write("            $(td).html(\'\');\r\n            ");
 } 
            this.Write("            $(tr).css(\'background-color\', ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowColor).css(\'color\', \'#333333\');\r\n\t\t\t$(tr).removeClass(\'isEdit\');\r\n\t\t\tisEdit = f" +
                    "alse;\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowDrawCallback(tr,null);\r\n\t\t\t\r\n        });\r\n\t\t\r\n\r\n\t\t//Update Event handler\r\n   " +
                    "     $(\'body\').on(\'click\', \'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(" td .update\', function () {\r\n\t\t\tvar td = $(this).closest(\'td\');\r\n            var" +
                    " tr = $(td).closest(\'tr\');\r\n            ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetParameterArrayValuesFromEditors(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params, tr);\r\n\t\t\t$.post(\'");
            this.Write(ToStringHelper.ToStringWithCulture(Table.UpdateUrl));
            this.Write("\', ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("CreateObjectLiteralFromArray(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params))\r\n\t\t\t\t.done(function (data) {\r\n\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Record Updated\', true);\r\n\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ClearParamValues(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params);\r\n\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RefreshTable(");
            this.Write(ToStringHelper.ToStringWithCulture(!string.IsNullOrEmpty(Table.TableDataAttribute) ? "\'?id=\'+data" : ""));
            this.Write(");\r\n                })\r\n                .fail(function (data) {");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Update Failed: \'+data.responseText, false); });\r\n            isEdit"+
                    " = false;\r\n\t\t});\r\n         ");
 } 
            this.Write("\t\t\r\n        $(\'body\').on(\'click\',\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(" td .delete\', function() {\r\n\t\t\tvar td = $(this).closest(\'td\');\r\n\t\t\tvar tr = $(td" +
                    ").closest(\'tr\');\r\n\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("DeleteRow(tr);\r\n\t\t\t\r\n\t\t\t\r\n\t\t\t\r\n\t\t});\r\n\t\t");
 }else if(Table.EditableTableInterface == Interface.Dialog){ 
            this.Write("\r\n\t\t\r\n\t\t");
 if(Table.Editable || Table.Deletable){ 
            this.Write("\t\t$(\'body\').on(\'click\',\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write(" tbody tr.ui-state-hover\', function(){\r\n\t\t\tvar row = $(this);\r\n\t\t\t\r\n\t\t\t");
            if(Table.Editable || Table.Deletable){ 
            this.Write("\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("SetParameterArrayValues(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params, $(this));\r\n\t\t\t\r\n\t\t\t$.each(");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Params, function(index,p){\r\n\t\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowEditorModalForm input[name=\"\'+p.Name+\'\"]\').val(p.Value);\r\n\t\t\t\t$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowEditorModalForm select[name=\"\'+p.Name+\'\"]\').val(function(){ return $(this).children(\'option\').filter(function(){ return $(this).text().toLowerCase() === String(p.Value).toLowerCase(); }).val(); });\r\n\t\t\t});\r\n\r\n\t\t\t");
 } 
            this.Write("\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RowEditorModal\").data(\'id\',$(this).data(\'id\')).dialog({\r\n\t\t\t\tmodal: true,\r\n\t\t" +
                    "\t\tdraggable: false,\r\n\t\t\t\tresizable: false,\r\n\t\t\t\tposition: [\'center\', \'center" +
                    "\'],\r\n\t\t\t\tshow: \'fade\',\r\n\t\t\t\thide: \'fade\',\r\n\t\t\t\twidth: ");
            this.Write(ToStringHelper.ToStringWithCulture(Table.EditDialogWidth));
            this.Write(",\r\n\t\t\t\tbuttons: {\r\n\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Editable ? "\'Update Row\': function() { var tr = $(this); $.each("+Table.Name+"Params, function(index, p){ var field = tr.find(\'form [name=\"\'+p.Name+\'\"]\'); if(field.length){p.Value = field.val();} }); $.post(\'"+Table.UpdateUrl +"\', "+Table.Name+"CreateObjectLiteralFromArray("+Table.Name+"Params)).done(function (data) { "+Table.Name+"ShowMessage(\'Record Updated\', true); "+Table.Name+"ClearParamValues("+Table.Name+"Params);"+Table.Name+"RefreshTable("+(!string.IsNullOrEmpty(Table.TableDataAttribute) ? "\'?id=\'+data" : "")+"); }).fail(function (data) { "+Table.Name+"ShowMessage(\'Update Failed: \'+data.responseText, false); }); isEdit = false; $(this).dialog(\'close\');}," : ""));
            this.Write("\r\n\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Deletable ? "\'Delete Row\': function() { $(this).dialog(\'close\'); "+ Table.Name +"DeleteRow(row); }," : ""));
            this.Write("\r\n\t\t\t\t");
 if(Table.CustomButtons != null){ 
            this.Write("\t\t\t\t");
 foreach(KeyValuePair<string,string> pair in Table.CustomButtons){ 
            this.Write("\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(string.Format("\'{0}\':{1},",pair.Key, pair.Value)));
            this.Write("\r\n\t\t\t\t");
 } 
            this.Write("\t\t\t\t");
 } 
            this.Write("\t\t\t\t\'Cancel\':function(){$(this).dialog(\'close\');}\r\n\t\t\t\t}\r\n\t\t\t});\r\n\t\t});\r" +
                    "\n\t\t");
 } 
            this.Write("\t\t");
 }  
            this.Write("\t   ");
 if(Table.GetAddParams().Count > 0 && Table.Creatable){ 
            this.Write("\t   $(\'body\').on(\'click\', \'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddButtonWrapper span\', function(){\r\n\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModal\").dialog({\r\n\t\t\t\tmodal: true,\r\n\t\t\t\tdraggable: false,\r\n\t\t\t\tresizable" +
                    ": false,\r\n\t\t\t\tposition: [\'center\', \'center\'],\r\n\t\t\t\tshow: \'fade\',\r\n\t\t\t\thide: " +
                    "\'fade\',\r\n\t\t\t\twidth: 420,\r\n\t\t\t\tbuttons: {\r\n\t\t\t\t\t\'Create Record\': function () {" +
                    "\r\n\t\t\t\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModalOverlay\").fadeIn(\'fast\');\r\n\t\t\t\t\t\t$.post(\'");
            this.Write(ToStringHelper.ToStringWithCulture(Table.CreateUrl));
            this.Write("?\'+$(\'#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddForm\').serialize())\r\n\t\t\t\t\t\t\t.done(function(){\r\n\t\t\t\t\t\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModalOverlay\").fadeOut(\'fast\');\r\n\t\t\t\t\t\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModal\").dialog(\'close\');\r\n\t\t\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Record Created\',true);\r\n\t\t\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("RefreshTable();\r\n\t\t\t\t\t\t\t})\r\n\t\t\t\t\t\t\t.fail(function(){\r\n\t\t\t\t\t\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModalOverlay\").fadeOut(\'fast\');\r\n\t\t\t\t\t\t\t\t$(\"#");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("AddModal\").dialog(\'close\');\r\n\t\t\t\t\t\t\t\t");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("ShowMessage(\'Create Record Failed\',false);\r\n\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t});\r\n\t\t\t\t" +
                    "\t},\r\n\t\t\t\t\t\'Cancel\':function(){\r\n\t\t\t\t\t\t$(this).dialog(\'close\');\r\n\t\t\t\t\t}" +
                    "\r\n\t\t\t\t}\r\n\t\t\t});\r\n\t   }); \r\n\t   ");
 } 
            this.Write("\r\n       $(\'body\').on(\'keypress\',\'input[type=\"number\"]\', function(key){\r\n\t\t" +
                    "\tif(key.charCode < 48 || key.charCode > 57) key.preventDefault();\r\n\t   });\r\n\r\n\t  " +
                    " $(\'body\').append(\'<div id=\"");
            this.Write(ToStringHelper.ToStringWithCulture(Table.Name));
            this.Write("Messages\" style=\"position:fixed;bottom:2%;right:2%;z-index:999\"></div>\');\r\n\r\n    " +
                    "});\r\n</script>");
            return this.GenerationEnvironment.ToString();
        }
        public JQueryDataTablesOutput(JQueryDataTable table)
        {
            Table = table;
        }
    }

}
