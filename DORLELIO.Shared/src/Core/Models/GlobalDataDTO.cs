/*
 * Holds one global data entry; the validators below parse Value as a Guid and read Name as the
 * nation code.
 */
namespace DORLELIO.Shared.Core.Models
{
    public class GlobalDataDTO
    {
        public string Category { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
