/*
 * Attribute carrying a column title and order, both set by the constructor; without AttributeUsage
 * it keeps the default targets and allows one per member.
 */
using System;

namespace DORLELIO.Shared.Core.Models.Templates
{
    public class HtmlTableColumnAttribute : Attribute
    {
        public string Title { get; set; }
        public int Order { get; set; }

        public HtmlTableColumnAttribute(string title, int order)
        {
            this.Title = title;
            this.Order = order;
        }
    }
}
