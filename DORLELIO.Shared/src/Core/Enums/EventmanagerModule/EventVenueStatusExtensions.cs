using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.EventmanagerModule
{
    /// <summary>
    /// Each query reads an attribute placed on the enum field, so a status without the attribute
    /// counts as false for every check.
    /// </summary>
    public static class EventVenueStatusExtensions
    {
        /// <summary>
        /// Reflection finds the field by the value's name; a value that matches no declared member,
        /// such as a cast number, gives a null field and this call throws.
        /// </summary>
        public static bool ReducesAvailability(this EventVenueStatus eventVenueStatus)
        {
            // Get the field info for the current enum value
            var field = eventVenueStatus.GetType().GetField(eventVenueStatus.ToString());
            // Get the attribute
            var attribute = field.GetCustomAttribute<ReducesAvailabilityAttribute>();
            // Return the IsBlocking property or false if the attribute is not applied
            return attribute?.IsBlocking == true;
        }

        /// <summary>
        /// Also true for statuses that carry no ReducesAvailability attribute at all.
        /// </summary>
        public static bool DoesNotReduceAvailability(this EventVenueStatus eventVenueStatus)
        {
            return !eventVenueStatus.ReducesAvailability();
        }


        /// <summary>
        /// Same lookup as ReducesAvailability, with the same failure for undeclared values.
        /// </summary>
        public static bool IsPlannable(this EventVenueStatus eventVenueStatus)
        {
            // Get the field info for the current enum value
            var field = eventVenueStatus.GetType().GetField(eventVenueStatus.ToString());
            // Get the attribute
            var attribute = field.GetCustomAttribute<IsPlannableAttribute>();
            // Return the IsPlannable property or false if the attribute is not applied
            return attribute?.IsPlannable == true;
        }

        public static bool IsFinalState(this EventVenueStatus eventVenueStatus)
        {
            // Get the field info for the current enum value
            var field = eventVenueStatus.GetType().GetField(eventVenueStatus.ToString());
            // Get the attribute
            var attribute = field.GetCustomAttribute<IsFinalStateAttribute>();
            // Return the IsFinalState property or false if the attribute is not applied
            return attribute?.IsFinalState == true;
        }

        /// <summary>
        /// Also true for statuses that carry no IsFinalState attribute.
        /// </summary>
        public static bool IsNotFinalState(this EventVenueStatus eventVenueStatus)
        {
            return !eventVenueStatus.IsFinalState();
        }
    }


    /// <summary>
    /// Custom attribute to specify whether a status reduces availability.
    /// </summary>
    public class ReducesAvailabilityAttribute : Attribute
    {
        /// <summary>
        /// Read by ReducesAvailability; an attribute given false here behaves the same as no
        /// attribute.
        /// </summary>
        public bool IsBlocking { get; }

        public ReducesAvailabilityAttribute(bool isBlocking)
        {
            IsBlocking = isBlocking;
        }
    }

    /// <summary>
    /// Custom attribute to specify whether a status is plannable.
    /// </summary>
    public class IsPlannableAttribute : Attribute
    {
        public bool IsPlannable { get; }

        public IsPlannableAttribute(bool isPlannable)
        {
            IsPlannable = isPlannable;
        }
    }

    /// <summary>
    /// Custom attribute to specify whether a status is a final state.
    /// </summary>
    public class IsFinalStateAttribute : Attribute
    {
        public bool IsFinalState { get; }

        public IsFinalStateAttribute(bool isFinalState)
        {
            IsFinalState = isFinalState;
        }
    }
}
