/*
 * Links a restriction level to a source code by their ids; both default to the empty Guid until
 * set.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using System;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Restrictions
{
    public class RestrictionLevelSourceCodeDTO 
    {
        public Guid RestrictionLevelId { get; set; } = Guid.Empty;
        public Guid SourceCodeId { get; set; } = Guid.Empty;
    }


}
