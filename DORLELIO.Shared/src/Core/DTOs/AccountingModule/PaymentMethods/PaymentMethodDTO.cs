/*
 * Describes one payment method with its localized name, number, accounting number, payment type
 * and optional group. The cancellation name and the cancellation accounting number fall back to
 * values derived from Name and AccountingNumber when no value of their own is stored. The fiscal
 * payment category is not stored but worked out from PaymentType on each read. Equality and
 * hashing go by Id alone, while sorting goes by Name.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.AccountingModule.Fiskalisierung;
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods
{
    public class PaymentMethodDTO : EntityDTO, IEquatable<PaymentMethodDTO>, IComparable<PaymentMethodDTO>, IId, ICloneable
    {
        [Localize("NameId")]
        public string Name { get; set; } = string.Empty;

        string nameCancellation;

        /// <summary>
        ///  Es soll die Nachherige Funktion des Property beibehalten werden; falls es doch gewünscht wird, wird es noch im UI bearbeitet.
        /// </summary>
        [Localize("NameCancellationId")]
        public string NameCancellation
        {
            // GetValueOrDefault picks the fallback. For Name "Visa" that is "Gutschrift (Visa)",
            // and it is empty when Name is null or empty, so the fallback follows later changes to
            // Name.
            get => nameCancellation.GetValueOrDefault(string.IsNullOrEmpty(Name) ? string.Empty : "Gutschrift (" + Name + ")");

            set
            {
                if (nameCancellation == value)
                    return;

                nameCancellation = value;
            }
        }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public int Number { get; set; }

        public int? Grouping { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsActive { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsPredefined { get; set; }

        public PaymentType PaymentType { get; set; }

        public Guid? PaymentMethodGroupId { get; set; }

        [LocalizeChild]
        public PaymentMethodGroupDTO PaymentMethodGroup { get; set; }

        public string Identifier { get; set; }

        public string AccountingNumber { get; set; }

        string accountingNumberCancellation;

        public string AccountingNumberCancellation
        {
            // Unless it is set on its own, this follows AccountingNumber through
            // GetValueOrDefault, so an AccountingNumber of 8400 also gives 8400 here.
            get => accountingNumberCancellation.GetValueOrDefault(AccountingNumber);
            set
            {
                if (accountingNumberCancellation == value)
                    return;

                accountingNumberCancellation = value;
            }
        }

        public bool IsSeeded { get; set; }

        /// <summary>
        /// Die mit * gekennzeichneten Zahlungsarten erzeugen einen Offenen Posten der zu einem späteren Zeitpunkt vom Kunden manuell ausgeglichen werden muss.
        /// Zahlungsart = Extern, Übertrag=Bankeinzug, Übertrag=Zimmerbuchung, Übertrag=Kaution, Übertrag=Debitor.
        /// </summary>
        public FiskalisierungPayG FiskalisierungPayG
        {
            get
            {
                // Read-only and recomputed on each access. Other, Debitor and Bank all give
                // OffenerPosten, CreditCard and ECommerce both give ElZahlungsdienstleister, and
                // any PaymentType without a case gives Keine.
                switch (PaymentType)
                {
                    case PaymentType.Other: return FiskalisierungPayG.OffenerPosten;
                    //*
                    case PaymentType.Cash: return FiskalisierungPayG.Bar;
                    //Bar
                    case PaymentType.CashCard: return FiskalisierungPayG.Kreditkarte;
                    //Kreditkarte
                    case PaymentType.CreditCard: return FiskalisierungPayG.ElZahlungsdienstleister;
                    //ElektronischesZahlungssystem
                    case PaymentType.ECommerce: return FiskalisierungPayG.ElZahlungsdienstleister;
                    case PaymentType.Voucher: return FiskalisierungPayG.Gutschein;
                    //Gutschein
                    case PaymentType.Debitor: return FiskalisierungPayG.OffenerPosten;
                    //*
                    case PaymentType.Bank: return FiskalisierungPayG.OffenerPosten;
                    //*
                    default: return FiskalisierungPayG.Keine;                      //FiskalisierungPayG_Keine
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, so files can be added without a null check unless the property
        /// is replaced with null.
        /// </summary>
        public List<FileDTO> Files { get; set; } = new List<FileDTO>();

        #region Overrides


        /// <summary>
        /// Only Id is compared, so two instances with different names but the same Id are equal,
        /// and GetHashCode hashes that same Id to stay consistent.
        /// </summary>
        public bool Equals(PaymentMethodDTO other)
        {
            if (other != null)
            {
                return Id.Equals(other.Id);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PaymentMethodDTO);
        }

        /// <summary>
        /// Orders by Name, not Id, so two methods with the same name compare as 0 even when Equals
        /// is false. A null other gives 1, which sorts null first.
        /// </summary>
        public int CompareTo(PaymentMethodDTO other)
        {
            if (other != null)
            {
                return Name.CompareTo(other.Name);
            }

            return 1;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the Files list and the
        /// PaymentMethodGroup instance with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
