// The card dialog's script (CreditCardInput). SecureFields is the card provider's browser object,
// from the provider's script that the host page loads (see README.md).
let secureFields;

// Mounts the secure fields on the dialog's elements and reports their validity and the token.
export function init(dotNetHelper, merchantId) {
    secureFields = new SecureFields();
    secureFields.initTokenize(merchantId, { cardNumber: "card-number", cvv: "cvv-number" });
    const report = data => dotNetHelper.invokeMethodAsync("SetValidationResult", data.fields.cardNumber.valid && data.fields.cvv.valid);
    secureFields.on("change", report);
    secureFields.on("validate", report);
    secureFields.on("success", data => {
        if (data.transactionId) {
            dotNetHelper.invokeMethodAsync("SetTokenResult", data.transactionId);
        }
    });
}

// Tokenizes the card with the expiry month and two-digit year.
export function tokenize(year, month) {
    secureFields.submit({ expm: month, expy: year % 100 });
}
