/*
 * Response models for a paged client list: the base holds the success flag, HTTP status and error
 * details, and the derived type adds the total count, page markers and clients.
 */
using Newtonsoft.Json;
using System.Net;
using System.Text.Json.Serialization;

namespace DORLELIO.WebAPI.Services.DATEV.Core.Models
{
  

    public class BaseResponse
    {
        /// <summary>
        /// Each attribute is read only by its own serializer, so both are needed to keep the key
        /// successFlag under System.Text.Json and Newtonsoft.Json.
        /// </summary>
        [JsonPropertyName("successFlag")]
        [JsonProperty("successFlag")]
        public bool Success { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        [JsonPropertyName("error")]
        [JsonProperty("error")]
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public string ErrorReason { get; set; }
        public string SuccessMessage { get; set; }
        public List<ProblemDefinition> Errors { get; set; }            = new List<ProblemDefinition>();
    }

    public class ClientsResponse : BaseResponse
    {

        private List<Client> clients;

        public int TotalItems { get; set; }
        public List<Client> Clients
        {
            get
            {
                // Null may be assigned, but the next read replaces it with an empty list.
                if (clients is null)
                {
                    clients = new List<Client>();
                }
                return clients;
            }
            set
            {
                clients = value;
            }
        }
        public string PreviousPage { get; set; } = string.Empty;
        public string NextPage { get; set; }     = string.Empty;
    }

   

}
