/*
 * Reads the three per-member attributes of ReservationRoomStatus by reflection and exposes each as
 * a bool, plus negated helpers. Every lookup finds the enum field named by the value's ToString
 * and treats a missing attribute as false, so the negated helpers give true for a member without
 * it. The ReducesAvailabilityAttribute declared here is separate from the same-named one in
 * PricingSystem, and ReservationRoomStatus members resolve to this one.
 */
using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.ReservationModule
{
    public static class ReservationRoomStatusExtensions
    {
        /// <summary>
        /// Checked_In gives true; Waiting_List and Checked_Out give false.
        /// </summary>
        public static bool ReducesAvailability(this ReservationRoomStatus reservationRoomStatus)
        {
            var attribute = reservationRoomStatus.GetType().GetField(reservationRoomStatus.ToString())
                  .GetCustomAttribute<ReducesAvailabilityAttribute>();
            return attribute?.IsBlocking == true;
        }

        public static bool DoesNotReduceAvailability(this ReservationRoomStatus reservationRoomStatus)
        {
            return !reservationRoomStatus.ReducesAvailability();
        }

        public static bool IsPlannable(this ReservationRoomStatus reservationRoomStatus)
        {
            var attribute = reservationRoomStatus.GetType().GetField(reservationRoomStatus.ToString())
                  .GetCustomAttribute<IsPlannableAttribute>();
            return attribute?.IsPlannable == true;
        }

        /// <summary>
        /// RoomChange gives false and NoShow true, so IsNotFinalState(RoomChange) is true.
        /// </summary>
        public static bool IsFinalState(this ReservationRoomStatus reservationRoomStatus)
        {
            var attribute = reservationRoomStatus.GetType().GetField(reservationRoomStatus.ToString())
                  .GetCustomAttribute<IsFinalStateAttribute>();
            return attribute?.IsFinalState == true;
        }

        public static bool IsNotFinalState(this ReservationRoomStatus reservationRoomStatus)
        {
            return !reservationRoomStatus.IsFinalState();
        }
    }

    public class ReducesAvailabilityAttribute : Attribute
    {
        public bool IsBlocking { get; }
        public ReducesAvailabilityAttribute(bool isBlocking)
        {
            IsBlocking = isBlocking;
        }
    }

    public class IsPlannableAttribute : Attribute
    {
        public bool IsPlannable { get; }
        public IsPlannableAttribute(bool isPlannable)
        {
            IsPlannable = isPlannable;
        }
    }

    public class IsFinalStateAttribute : Attribute
    {
        public bool IsFinalState { get; }
        public IsFinalStateAttribute(bool isFinalState)
        {
            IsFinalState = isFinalState;
        }
    }
}
