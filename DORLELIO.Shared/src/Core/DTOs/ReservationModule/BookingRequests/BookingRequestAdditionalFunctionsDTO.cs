/*
 * Describes one extra function offered with a booking request by name, image URL and description.
 * It inherits from EntityDTO and is marked with IId.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.BookingRequests
{
    public class BookingRequestAdditionalFunctionsDTO : EntityDTO, IId
    {
        public string Name
        {
            get;
            set;
        }
        public string ImgURL
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
    }
}
