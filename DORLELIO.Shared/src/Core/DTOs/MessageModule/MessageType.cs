namespace DORLELIO.Shared.Core.DTOs.MessageModule
{
    /// <summary>
    /// Channel a message is sent through: the hotel's e-mail or SMS.
    /// </summary>
    public enum MessageType
    {
        HotelMail,
        SMS,
    }
}
