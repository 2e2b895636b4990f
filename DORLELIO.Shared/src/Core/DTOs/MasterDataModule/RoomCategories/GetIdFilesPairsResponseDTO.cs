/*
 * Response payload that maps Guid keys to lists of FileDTO objects; the dictionary stays null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories
{
    public class GetIdFilesPairsResponseDTO
    {
        public Dictionary<Guid, List<FileDTO>> IdFilesPairs { get; set; }
    }
}
