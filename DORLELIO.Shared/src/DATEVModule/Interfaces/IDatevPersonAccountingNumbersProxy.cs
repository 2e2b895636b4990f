/*
 * Extends the PersonAccountingNumberDTO entity proxy with lookup by contact id, saving, and a bool
 * existence check for a given contact id and accounting number.
 */
using DORLELIO.Shared.Core.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Interfaces;

public interface IDatevPersonAccountingNumbersProxy : IEntityProxy<PersonAccountingNumberDTO>
{
    public Task<PersonAccountingNumberDTO?> GetByContactIdAsync(Guid contactId);

    public Task<PersonAccountingNumberDTO?> SaveAsync(PersonAccountingNumberDTO personAccountingNumberDTO);

    public Task<bool> CheckExistenceAsync(Guid contactId, string accountingNumber);
}
