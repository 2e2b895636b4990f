/*
 * Channels for a system notification, with explicit values 100 and 200, so reordering the members
 * keeps their numbers.
 */
namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter;
public enum SystemNotificationMediaType
{
    EMail = 100,
    SMS = 200
}
