/*
 * Describes one widget tile, tied to its configuration through WidgetConfigurationId, with a
 * title, tile type, identifier and display flags. Like the configuration, it treats instances with
 * the same Id as equal and orders them by Id, so edits to other fields never change equality or
 * set membership.
 */
using Microsoft.EntityFrameworkCore;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Enums.DashboardModule;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.WidgetModule
{
    public class WidgetDTO: EntityDTO, IEquatable<WidgetDTO>, IComparable<WidgetDTO>, IId
    {
        public Guid WidgetConfigurationId { get; set; }
        public string WidgetIdentifier { get; set; }
        public TileType TileType { get; set; }
        public bool Display { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// When this type is part of an Entity Framework model, ShowWidget gets no database column,
        /// unlike Display, which is mapped.
        /// </summary>
        [NotMapped]
        public bool ShowWidget { get; set; }

        public bool Equals(WidgetDTO other)
        {
            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// The as cast turns any object that is not a WidgetDTO into null, which the typed overload
        /// answers with false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as WidgetDTO);
        }

        public int CompareTo(WidgetDTO other)
        {
            return Id.CompareTo(other.Id);
        }
    }
}
