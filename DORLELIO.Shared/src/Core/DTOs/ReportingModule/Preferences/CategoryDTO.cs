/*
 * Holds a report category with an Id, an identifier, a display name and a Show flag that starts as
 * true; instances are equal and hash by Id alone, while sorting uses Name.
 */
using System;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences
{
    public class CategoryDTO : IEquatable<CategoryDTO>, IComparable<CategoryDTO>, IId
    {

        public Guid Id { get; set; }

        public string Identifier { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Show { get; set; } = true;

        public bool Equals(CategoryDTO? other)
        {
            if (other == null) return false;

            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as CategoryDTO);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public int CompareTo(CategoryDTO? other)
        {
 
            // Sorting goes by Name with the current culture, so two categories with different Ids
            // can compare as 0 and still not be Equal.
            return this.Name.CompareTo(other.Name);
        }

    }

}
