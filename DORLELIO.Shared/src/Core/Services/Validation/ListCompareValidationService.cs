/*
 * Reports whether a list has no two items that are equal by Equals but carry different Id values,
 * logging exceptions instead of throwing them.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Interfaces.Validation;

namespace DORLELIO.Shared.Core.Services.Validation;

public class ListCompareValidationService : IListCompareValidationService
{
    private readonly ILogger<ListCompareValidationService> logger;

    public ListCompareValidationService(ILogger<ListCompareValidationService> logger)
    {
        this.logger = logger;
    }

    public bool ValidateList<T>(List<T> list) where T : IEquatable<T>, IId
    {
        bool isValid = true;
        try
        {
            // Pairs sharing an Id are skipped, so only equal items under different Ids make the
            // result false.
            foreach (var item in list)
                foreach (var tempItem in list.Where(x => x.Id != item.Id).ToList())
                    if (tempItem.Equals(item))
                        return false;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "ValidateList()");
        }

        // Reached after a clean pass or a logged exception, and returns true either way.
        return isValid;
    }
}
