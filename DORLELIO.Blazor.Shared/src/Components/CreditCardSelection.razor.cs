/*
 * Lets a user pick, add and remove a contact's credit cards, and reports the choice to the parent
 * through a two-way bound Value. On initialization the card list is loaded for ContactId. The
 * preselected card is then looked up in that list, and any extra card ids are fetched one by one
 * and appended. New cards come from a CreditCardInput dialog and go through the same selection
 * path as clicked cards, so ValueChanged fires for both. In single-card mode, selecting or
 * deleting replaces the whole list. Deletion reaches the server only for cards with a non-empty id
 * that are not one-time payment cards.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Modals;
using DORLELIO.Shared.AddressModule.Interfaces;
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Blazor.Shared.Components;

public partial class CreditCardSelection
{
    [Parameter]
    public Guid ContactId { get; set; }

    [Parameter]
    public CreditCardDTO? Value { get; set; }

    [Parameter]
    public EventCallback<CreditCardDTO?> ValueChanged { get; set; }

    [Parameter]
    public EventCallback<Guid> CreditCardDeleted { get; set; }

    [Parameter]
    public bool ShouldAskToSaveTheCreditCard { get; set; } = true;

    [Parameter]
    public Guid? PreSelectedCreditCardId { get; set; }

    [Parameter]
    public string CssClass { get; set; } = string.Empty;

    [Parameter]
    public bool ContactDetailsPage { get; set; } = false;

    [Parameter]
    public bool AllowMultipleCards { get; set; } = true;

 

    /// <summary>
    /// Ids of cards fetched one by one during initialization and shown alongside the contact's own
    /// cards; the list is read only there, so later changes to it are not picked up.
    /// </summary>
    [Parameter]
    public List<Guid> AdditionalCreditCardIds { get; set; } = new();

    [Inject]
    private IDialogService dialogServicec { get; set; } = default!;

    [Inject]
    private ICreditCardProxy creditCardProxy { get; set; } = default!;

    [Inject]
    private ILogger<CreditCardSelection> logger { get; set; } = default!;

    /// <summary>
    /// Cards shown to the user; it stays empty when ContactId is Guid.Empty, unless
    /// AdditionalCreditCardIds supplies cards.
    /// </summary>
    private List<CreditCardDTO> creditCards { get; set; } = new();


    protected override async Task OnInitializedAsync()
    {
        if (ContactId != Guid.Empty)
        {
            var allCreditCards = await creditCardProxy.GetForContactAsync(ContactId);
            // A null response from the proxy is treated as a contact with no cards.
            creditCards = allCreditCards ?? new();
        }

        if (PreSelectedCreditCardId != null)
        {
            // An id with no match still yields an empty CreditCardDTO rather than null, and Value
            // is set here without raising ValueChanged.
            Value = creditCards.Where(x => x.Id == PreSelectedCreditCardId).FirstOrDefault() ?? new();
        }


        if (AdditionalCreditCardIds.Count > 0)
        {
            foreach (var item in AdditionalCreditCardIds)
            {
                var creditCard = await creditCardProxy.GetByIdAsync(item);
                // Skips ids that return nothing or a card with an empty id; Contains relies on
                // CreditCardDTO equality to avoid adding a card already loaded for the contact.
                if (creditCard != null && creditCard.Id != Guid.Empty && !creditCards.Contains(creditCard))
                {
                    creditCards.Add(creditCard);
                }
            }
        }

    }

    private async Task SetSelctedCreditCard(CreditCardDTO cc)
    {
        Value = cc;
        // In single-card mode for a known contact, the list shrinks to the chosen card, so three
        // loaded cards become just the one picked.
        if (ContactId != Guid.Empty && !AllowMultipleCards)
        {
            creditCards = new List<CreditCardDTO> { cc };
        }
        await ValueChanged.InvokeAsync(cc);
    }


    private async Task CreateNewCreditCard()
    {
        var parameters = new (string, object)[]
        {
            ( nameof(CreditCardInput.ContactId), ContactId ),
            ( nameof(CreditCardInput.ShouldAskToSaveTheCreditCard),ShouldAskToSaveTheCreditCard )
        };

        // Clicking outside the dialog does not close it, so only the dialog itself can cancel or
        // return a card.
        var modalOptions = new Blazored.Modal.ModalOptions()
        {
            DisableBackgroundCancel = true,
        };

        var modalResult = (ModalResult)await dialogServicec.ShowDialogAsync(typeof(CreditCardInput), parameters, modalOptions);
        // A null or cancelled dialog result leaves the current selection untouched.
        if (modalResult == null || modalResult.Cancelled)
        {
            return;
        }
        var creditCard = modalResult.Data as CreditCardDTO;

        if (creditCard == null)
        {
            logger.LogError("CreateNewCreditCard Credit card from the CreditCardInput was null");
            return;
        }


        // Only on the contact details page is the new card kept in the list as a stored card;
        // elsewhere it is just selected, which in single-card mode still makes it the list's only
        // entry.
        if (ContactDetailsPage)
        {
            creditCard.IsOneTimePaymentCard = false;
            creditCards.Add(creditCard);
        }

        await SetSelctedCreditCard(creditCard);
    }

    private async Task DeleteCreditCard(Guid creditCardId, Guid deleteId)
    {
        // Looked up before the single-card branch clears the list, so the later one-time check
        // still sees the card.
        var selectedCc = creditCards.FirstOrDefault(x => x.Id == creditCardId);

        // Single-card mode clears the list and sends the parent an empty card rather than null.
        if (!AllowMultipleCards)
        {
            creditCards = new List<CreditCardDTO>();
            await ValueChanged.InvokeAsync(new CreditCardDTO());
        }

        // A card with an empty id on the details page exists only locally, so it is dropped from
        // the list and reported without a server call.
        if (ContactDetailsPage && creditCardId == Guid.Empty)
        {
            creditCards.RemoveById(creditCardId);
            await CreditCardDeleted.InvokeAsync(deleteId);
        }

        if (creditCardId == Guid.Empty)
        {
            return;
        }

        // Unknown cards and one-time payment cards are not deleted on the server.
        if (selectedCc == null || selectedCc.IsOneTimePaymentCard == true)
        {
            return;
        }

        // The server delete happens before the local removal and the CreditCardDeleted
        // notification, which passes deleteId rather than the card id.
        await creditCardProxy.DeleteAsync(creditCardId);
        creditCards.RemoveById(creditCardId);
        await CreditCardDeleted.InvokeAsync(deleteId);
    }

    /// <summary>
    /// Maps a brand name to an icon key, ignoring case: "MasterCard" gives "ECA" and "Visa" gives
    /// "VIS", while a null card, a null brand or an unlisted brand gives "card-empty".
    /// </summary>
    private string CardBrandToIconString(CreditCardDTO cc)
    {
        if (cc == null || cc.Brand == null)
        {
            return "card-empty";
        }

        switch (cc.Brand.ToLower())
        {
            case "mastercard":
                return "ECA";
            case "visa":
                return "VIS";
            case "american express":
                return "AMX";
            case "cup": return "CUP"; // CUPx-Logo
            case "din": return "DIN"; //Diners-Logo
            case "dis": return "DIS"; // Discover-Logo
            case "dnk": return "DNK";// Danksort-Logo
            case "elo": return "ELO"; // Elo-Logo
            case "hpc": return "HPC"; // Hipercard-Logo
            case "jcb": return "JCB"; // JCB-Logo
            case "mau": return "MAU"; //Maestro-UK-Domestic-Logo
            case "uap": return "UAP"; //UATP-Logo
            case "vpy": return "VPY"; // Vpay-Logo
            default:
                return "card-empty";
        }
    }
}
