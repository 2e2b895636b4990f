/*
 * Positional record bundling the inputs of one queued system notification job: destination, topic,
 * message text, delivery medium and hotel.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;

namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter
{
    public record SystemNotificationParameter
    (
        string DestinationAddress           ,
        string Topic                        ,
        string Message                      ,       
        CommunicationMedia CommunicationMedia ,
        Guid HotelId
    );
}
