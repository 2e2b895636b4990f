/*
 * Checks that a cash check books the difference between the counted amount and the session's
 * current balance of 120 as a new item.
 */
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Enums.CashJournalModule;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class CashJournalTests
{
    [Theory]
    [InlineData(115, -5, true, BookingType.Expenditure)]
    [InlineData(130, 10, false, BookingType.Income)]
    public void A_cash_check_books_the_difference_to_the_current_balance(int counted, int difference, bool expenditure, BookingType type)
    {
        var session = new CashJournalSessionDTO { Id = Guid.NewGuid(), CashJournalItems = { new() { RecordDate = new DateTime(2024, 6, 10), Amount = 120, ActualCashJournalAmount = 120 } } };

        // Counting 115 gives an expenditure of -5, counting 130 gives income of 10, and either way
        // the item's actual amount is the counted sum.
        var item = session.CreateCashJournalItemForCheckCase(new DateTime(2024, 6, 11), counted, "");

        Assert.Equal((difference, expenditure, type, counted), (item.Amount, item.IsExpenditure, item.BookingType, item.ActualCashJournalAmount));
    }
}
