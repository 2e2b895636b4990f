/*
 * Turns a flags value of DispenserNotificationEvent into a comma-separated list of the
 * descriptions of its matching members.
 */
using DORLELIO.Shared.Core.Extensions;
using Galbelix.Utilities.Dispenser.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galbelix.Utilities.Dispenser.Shared.Enums
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class DispenserNotificationEventExtensions
    {
        public static string NotificationString(this DispenserNotificationEvent @event)
        {
            var events = new List<string>();
            foreach (DispenserNotificationEvent notification in Enum.GetValues(typeof(DispenserNotificationEvent)))
            {
                // A member matches when it shares any bit with the value, so a zero-valued member
                // never appears. Members come out in the order returned by Enum.GetValues.
                if ((@event & notification) != 0)
                {
                    events.Add((notification).GetDescription());
                }
            }

            return string.Join(", ", events);
        }
    }

}
