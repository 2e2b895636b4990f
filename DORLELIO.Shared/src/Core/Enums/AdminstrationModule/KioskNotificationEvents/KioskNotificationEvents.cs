/*
 * Turns a flag combination of one of three notification event enums into a readable,
 * comma-separated list of descriptions. Each extension method walks every defined member of its
 * enum, keeps those whose bits appear in the given value, and joins their GetDescription texts.
 * The three methods share one pattern and touch no shared state.
 */
using DORLELIO.Shared.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.KioskNotificationEvents
{
    public static class BookingStateNotificatinEventExtensions
    {
        public static string NotificationString(this BookingStateNotificationEvent @event)
        {
            List<string> notificationStates = new();
            // Enum.GetValues returns members in ascending value order. For example, a value
            // combining members 1 and 4 yields their two descriptions in that order.
            foreach (BookingStateNotificationEvent notificationState in Enum.GetValues(typeof(BookingStateNotificationEvent)))
            {
                // A member with value zero never passes this test, so an event of zero gives an
                // empty string.
                if ((@event & notificationState) != 0) // checks whether the notification event includes this state
                {
                    notificationStates.Add(notificationState.GetDescription());
                }
            }
            // Descriptions are separated by a comma and a space, with no trailing separator.
            return string.Join(", ", notificationStates);
        }
    }

    public static class KeyCardNotificationEventExtension
    {
        public static string NotificationString(this KeyCardNotificationEvent @event)
        {
            List<string> notificationStates = new();
            foreach (KeyCardNotificationEvent notificationState in Enum.GetValues(typeof(KeyCardNotificationEvent)))
            {
                if ((@event & notificationState) != 0) // checks whether the notification event includes this state
                {
                    notificationStates.Add(notificationState.GetDescription());
                }
            }
            return string.Join(", ", notificationStates);
        }
    }

    public static class KioskModeNotificatinEventExtensions
    {
        public static string NotificationString(this KioskModeNotificationEvent @event)
        {
            List<string> notificationStates = new();
            foreach (KioskModeNotificationEvent notificationState in Enum.GetValues(typeof(KioskModeNotificationEvent)))
            {
                if ((@event & notificationState) != 0) // checks whether the notification event includes this state
                {
                    notificationStates.Add(notificationState.GetDescription());
                }
            }
            return string.Join(", ", notificationStates);
        }
    }
}
