using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations {
    /// <summary>
    /// Equality, hash and ordering use only Id, so two rhythms with identical settings but
    /// different Ids are never equal.
    /// </summary>
    public class ReservationRhythmDTO : EntityDTO, IId, IComparable<ReservationRhythmDTO>, IEquatable<ReservationRhythmDTO> {
        public DateTime RhythmStartdate { get; set; }

        public DateTime RhythmEnddate { get; set; }

        //Interval
        public Rhythm RhythmType { get; set; }
        //{ fx once month, once every second week}
        //custom rhythm

        public int Frequency { get; set; }

        public int NumberOfReservation { get; set; }

        //only if Rhythm is a week
        public bool? Workdays { get; set; }

        public string? Weekdaynames { get; set; }

        //only if Rhythm is a month
        public int Monthday { get; set; }

        public string Weekdayname { get; set; }

        //If not month, then all days of the month, fx. 2 = januar, 5 = februar
        public int MonthdayRhythm { get; set; }

        public int Month { get; set; }

        public bool? Deleted { get; set; }

        /// <summary>
        /// Mapster skips this list when mapping from this DTO, so the target never receives the
        /// reservations.
        /// </summary>
        [AdaptIgnore(MemberSide.Source)]
        public List<ReservationDTO> Reservations {
            get; set;
        }

        public bool Equals(ReservationRhythmDTO other) {
            if(other == null)
                return false;

            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode() {
            return this.Id.GetHashCode();
        }

        public override bool Equals(object obj) {
            return Equals(obj as ReservationRhythmDTO);
        }

        public int CompareTo(ReservationRhythmDTO other) {
            return this.Id.CompareTo(other.Id);
        }
    }
}
