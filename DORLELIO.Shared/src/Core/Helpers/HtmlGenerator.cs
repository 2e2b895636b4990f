/*
 * Builds an HTML table string by reflection. Only public properties that carry
 * HtmlTableColumnAttribute become columns. Columns are sorted by the attribute's Order and headed
 * by its Title, and each item in the data adds one row of cell values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using DORLELIO.Shared.Core.Models.Templates;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class HtmlGenerator
    {
        /// <summary>
        /// Erstellt einen Html-Table aus einem Array von Typ IEnumerable
        /// </summary>
        /// <param name="data"></param>
        /// <param name="options">"tableStyle", "tableClass","tdStyle"</param>
        /// <returns></returns>
        public static string GenerateHtmlTable<T>(IEnumerable<T> data, Dictionary<string, string> options = null) where T : new()
        {
            StringBuilder htmlBuilder = new StringBuilder();

            string tableClass = string.Empty;
            string tableStyle = string.Empty;
            string tdStyle = string.Empty;


            // Option values are placed into the attribute markup as given. For example,
            // {"tableClass": "grid"} gives <table class="grid" >.
            if (options != null)
            {
                if (options.ContainsKey("tdStyle")) tdStyle = " style=\"" + options["tdStyle"] + "\" ";
                if (options.ContainsKey("tableStyle")) tableStyle = " style=\"" + options["tableStyle"] + "\" ";
                if (options.ContainsKey("tableClass")) tableClass = " class=\"" + options["tableClass"] + "\" ";
            }

            htmlBuilder.Append("<table" + tableClass + tableStyle + ">");

            // Kopfzeile der Tabelle
            htmlBuilder.Append("<tr>");
            // The first item supplies the runtime type used for the columns. For an empty sequence
            // a new T() is used instead, which is why T needs a parameterless constructor, and the
            // table then has only its header row.
            T tmpType = data.FirstOrDefault();

            if (tmpType == null)
                tmpType = new T();

            // Columns come from the first item's runtime type, while each data row looks its
            // properties up by name on its own type.
            List<PropertyInfo> properties = tmpType.GetType().GetProperties().ToList();

            Dictionary<string, HtmlTableColumnAttribute> displayColumns = new Dictionary<string, HtmlTableColumnAttribute>();
            foreach (PropertyInfo item in properties)
            {
                HtmlTableColumnAttribute columnOptions = item.GetCustomAttribute<HtmlTableColumnAttribute>();
                if (columnOptions == null)
                    continue;

                displayColumns.Add(item.Name, columnOptions);
            }

            // Sortierung der Spalten nach dem ORDER Attribut
            var orderedColumns = displayColumns.OrderBy(x => x.Value.Order).ToList();

            foreach (var item in orderedColumns)
            {
                // Header cells reuse the tdStyle option, so headers and data cells share one
                // inline style.
                htmlBuilder.Append("<th" + tdStyle + ">");
                htmlBuilder.Append(item.Value.Title);
                htmlBuilder.Append("</th>");
            }
            htmlBuilder.Append("</tr>");

            // Datenzeilen der Tabelle
            foreach (var item in data)
            {
                htmlBuilder.Append("<tr>");
                foreach (var column in orderedColumns) //columns
                {
                    PropertyInfo propertyInfo = item.GetType().GetProperty(column.Key);

                    htmlBuilder.Append("<td" + tdStyle + ">");
                    // Values are HTML encoded before they are appended; titles come from the column attributes
                    // and are appended as they stand.
                    htmlBuilder.Append(WebUtility.HtmlEncode(Convert.ToString(propertyInfo.GetValue(item, null))));
                    htmlBuilder.Append("</td>");
                }
                htmlBuilder.Append("</tr>");
            }

            htmlBuilder.Append("</table>");

            return htmlBuilder.ToString();
        }
    }
}
