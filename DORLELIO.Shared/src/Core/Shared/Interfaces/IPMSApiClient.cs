/*
 * Extends IApiClient with setters for the hotel, user and device ids, a permissions string and the
 * request source.
 */
namespace DORLELIO.Shared.Core.Shared.Interfaces;
public interface IPMSApiClient : IApiClient
{
    public void SetHotelId(Guid hotelId);

    public void SetUserId(Guid hotelId);

    public void SetDeviceId(Guid deviceId);

    public void SetPermissions(string permissions);

    public void SetRequestSource();
}
