/*
 * Pairs a status code with an optional message; ToString serializes the object to JSON with
 * Newtonsoft's default settings.
 */
using Newtonsoft.Json;

using DORLELIO.Shared.Core.Enums;


namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class HttpResponseDTO
    {
        public DORLELIOStatusCode ResultCode { get; set; }
        public string? Message { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
