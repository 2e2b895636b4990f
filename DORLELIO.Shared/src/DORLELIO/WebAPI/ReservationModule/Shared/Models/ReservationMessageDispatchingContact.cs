/*
 * Two immutable records hold reservation message contacts: one with mail and phone, one with a
 * single target.
 */
using System;

namespace DORLELIO.WebAPI.ReservationModule.Shared.Models;

public record ReservationMessageDispatchingContact(string MailAddress, string MobilePhone, Guid? ContactId, string CountryIsCode);

public record MessageRecipient(string Target, Guid? ContactId, string CountryIsCode);
