/*
 * Holds the shapes of a terminal list reply from Adyen: a response wrapping a list of terminal
 * entries, each with an id, a status text and an assigned flag.
 */
namespace DORLELIO.Shared.Core.DTOs.Payment.Adyen
{
    public class AdyenTerminalListDTO
    {
        public AdyenTerminalListDTO()
        {
        }

        public class TerminalListResponse
        {
            public TerminalListResponse()
            {
                // Starting with an empty list means a newly built response never has a null Data.
                Data = new List<TerminalListData>();
            }

            public List<TerminalListData> Data { get; set; }
        }

        public class TerminalListData
        {
            public string Id { get; set; }

            public string Status { get; set; }

            public bool Assigned { get; set; }

            public TerminalListData()
            {
            }
        }
    }
}
