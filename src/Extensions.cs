/*
 * Builds HTML strings: a StringBuilder helper that appends a formatted line, and an editor
 * renderer that turns a TableParameter into an input or select element chosen by its Editor type.
 * Neither keeps state between calls; each returns its result directly.
 */
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace JQueryDataTablesForMVC
{    
    public static class Extensions
    {
        /// <summary>
        /// Extension method for creating lines of string builder output by appending formatted text to the output.
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="format"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        public static StringBuilder AppendLineFormat(
            this StringBuilder builder, string format,
            params object[] arguments)
        {
            // string.Format throws a FormatException when the format names more arguments than are
            // given, such as "{1}" with one argument, and then nothing is appended.
            string text = string.Format(format, arguments);
            builder.AppendLine(text);
            // Returning the same builder lets calls chain, as in
            // builder.AppendLineFormat(a).AppendLineFormat(b).
            return builder;
        }

        /// <summary>
        /// The parameter's Name serves as both the name and the id attribute, so the posted field
        /// is keyed by it.
        /// </summary>
        public static string GetEditor(this TableParameter p)
        {
            switch (p.Editor)
            {
                case EditorTypes.Bool:
                    // False is preselected, so a field left untouched posts False.
                    return "<select name='"+p.Name+"' id=\""+p.Name+"\" >" +
                           "<option  value=\"True\">True</option>" +
                           "<option  value=\"False\" selected>False</option>" +
                           "</select>";

                case EditorTypes.Date:
                    // Like the inline editor's date field, it is a text input with the datepicker class.
                    return "<input name='" + p.Name + "' id='" + p.Name + "' type='text' class='datepicker' />";

                case EditorTypes.DropDown:
                    var html = new StringBuilder();
                    html.Append("<select name='" + p.Name + "' id=\"" + p.Name + "\">");
                    // This first option has an empty value, so a select left on Select posts an
                    // empty string under this name.
                    html.Append("<option value>Select</option>");
                    foreach (SelectListItem li in p.DropDownList)
                    {
                        // Values and labels are HTML-encoded, so item text such as a<b shows as
                        // text rather than markup.
                        html.AppendFormat("<option value='{0}'>{1}</option>", HttpUtility.HtmlAttributeEncode(li.Value), HttpUtility.HtmlEncode(li.Text));
                    }
                    html.Append("</select>");
                    return html.ToString();

                // This builds the same markup as the DropDown case.
                case EditorTypes.DropDownValue:
                    var dropDownValueHtml = new StringBuilder();
                    dropDownValueHtml.Append("<select name='" + p.Name + "' id=\"" + p.Name + "\">");
                    dropDownValueHtml.Append("<option value>Select</option>");
                    foreach (SelectListItem li in p.DropDownList)
                    {
                        dropDownValueHtml.AppendFormat("<option value='{0}'>{1}</option>", HttpUtility.HtmlAttributeEncode(li.Value), HttpUtility.HtmlEncode(li.Text));
                    }
                    dropDownValueHtml.Append("</select>");
                    return dropDownValueHtml.ToString();

                case EditorTypes.Number:
                    return "<input name='"+p.Name+"' id='"+p.Name+"' type='number' />";

                case EditorTypes.Text:
                    return "<input name='" + p.Name + "' id='" + p.Name + "' type='text' />";
            }
            // Any editor type without a case here yields no markup.
            return "";
        }
    }
}
