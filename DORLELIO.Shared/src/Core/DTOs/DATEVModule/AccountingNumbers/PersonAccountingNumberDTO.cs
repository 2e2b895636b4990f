/*
 * Carries a contact's accounting number, validated to 5 to 9 characters, plus a flag that Mapster
 * leaves out when mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.AccountingNumbers;

public class PersonAccountingNumberDTO : EntityDTO
{
    public Guid? ContactId { get; set; }
    [StringLength(9, MinimumLength = 5)]
    public string AccountingNumber { get; set; } = "";

    [AdaptIgnore]
    public bool AlreadyExistsInDatabase { get; set; }
}
