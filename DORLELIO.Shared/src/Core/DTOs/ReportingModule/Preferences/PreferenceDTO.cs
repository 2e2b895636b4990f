/*
 * Carries a report preference: title, description, order text, period, category, an
 * automatic-dispatch flag and its list of DispatchDTO entries. Identity, hashing and sort order
 * come from the inherited Id. Clone copies the preference and gives the copy its own list of
 * cloned dispatches, while the Category object stays shared.
 */
using Microsoft.EntityFrameworkCore.Query.Internal;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection.Metadata;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences
{
    public class PreferenceDTO : EntityDTO, IEquatable<PreferenceDTO>, IComparable<PreferenceDTO>, IId, ICloneable
    {

        /// <summary>
        /// Under data-annotation validation a null, empty or whitespace-only Title fails with this
        /// message, so the empty-string default fails until a title is set.
        /// </summary>
        [Required(  ErrorMessage = "Feld darf nicht leer sein.")]
        public string Title { get; set; } = "";
        public string Description { get; set; }

        public string Order { get; set; } = "";

        public ReportPeriod Period { get; set; }

        public Guid CategoryId { get; set; }
        public bool HasAutomaticDispatch { get; set; }

        public CategoryDTO Category { get; set; }
        public List<DispatchDTO> Dispatches { get; set; } = new List<DispatchDTO>();


        public bool Equals(PreferenceDTO? other)
        {
            if (other == null) return false;

            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as PreferenceDTO);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public int CompareTo(PreferenceDTO? other)
        {

            return this.Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            var cloned = (PreferenceDTO)this.MemberwiseClone();

            if (Dispatches != null)
            {
                // Each dispatch is cloned, so editing a dispatch in the copy leaves the original's
                // entries alone; when Dispatches is null the copy keeps null from the memberwise
                // step.
                cloned.Dispatches = Dispatches.Select(x => (DispatchDTO)x.Clone()).ToList();
            }

            return cloned;
        }
    }
}
