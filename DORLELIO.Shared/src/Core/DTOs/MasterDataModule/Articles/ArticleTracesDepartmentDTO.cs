/*
 * Pairs one article trace with one hotel department, holding each side's Guid identifier alongside
 * its DTO, so each instance is one link between the two.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles
{
    public class ArticleTracesDepartmentDTO
    {
        public Guid ArticleTraceId { get; set; }
        public ArticleTraceDTO ArticleTrace { get; set; }

        public Guid HotelDepartmentId { get; set; }
        public HotelDepartmentDTO HotelDepartment { get; set; }
    }
}
