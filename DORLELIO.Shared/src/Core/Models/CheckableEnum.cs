/*
 * Wraps an enum value with a selection flag and a display order, and raises SelectionChanged
 * whenever IsSelected is assigned.
 */
using System;

namespace DORLELIO.Shared.Core.Models
{
    public class CheckableEnum<T> where T : Enum
    {
        /// <summary>
        /// This is a public delegate field, not an event, so += adds a handler while = replaces
        /// every handler already attached.
        /// </summary>
        public EventHandler SelectionChanged;
        public T EnumValue { get; set; }
        private bool isSelected;
        /// <summary>
        /// The handler runs on every assignment, even when the value does not change, with this
        /// instance as sender and null as the event arguments.
        /// </summary>
        public bool IsSelected { get => isSelected; set { isSelected = value; SelectionChanged?.Invoke(this, null); } }

        public int Order { get; set; }
    }
}
