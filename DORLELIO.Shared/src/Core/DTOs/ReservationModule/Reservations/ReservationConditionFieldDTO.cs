/*
 * Holds one reservation's true/false answer for one condition field. Two instances are equal when
 * their reservation id and condition field id match, and hashing uses the same two ids. Value,
 * RequestSource and ConditionField are ignored by both.
 */
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public class ReservationConditionFieldDTO : IEquatable<ReservationConditionFieldDTO>, ICloneable
    {
        public Guid ReservationId { get; set; }
        public Guid ConditionFieldId { get; set; }

        public ConditionFieldDTO ConditionField { get; set; }

        public RequestSource RequestSource { get; set; }

        public bool Value { get; set; }

        public bool Equals(ReservationConditionFieldDTO other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.ConditionFieldId == other.ConditionFieldId &&
                    this.ReservationId == other.ReservationId);
        }

        public override bool Equals(object obj)
        {
            try
            {
                // An object of any other type becomes null through "as", so the typed overload
                // returns false for it.
                return Equals(obj as ReservationConditionFieldDTO);
            }
            catch (Exception ex)
            {
                Logging.Log(ex);
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Equal objects share both ids, so they get the same hash.
            return ConditionFieldId.GetHashCode() + ReservationId.GetHashCode();
        }

        public object Clone()
        {
            // Makes a shallow copy, so the clone shares the same ConditionField instance.
            return MemberwiseClone();
        }
    }
}
