/*
 * Validates event package DTOs with FluentValidation. A package needs a name and a number, and
 * each of its items is checked by EventPackageItemDTOValidator. A venue package whose item list is
 * not null must also have at least one item, and exactly one of those items must carry an article
 * of the room-rental type.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

namespace DORLELIO.Shared.EventmanagerModule.Validation
{
    public class EventPackageDTOValidator : AbstractValidator<EventPackageDTO>
    {
        public EventPackageDTOValidator()
        {
            RuleFor(package => package.Name)
                .NotEmpty()
                .WithMessage("Name muss angegeben werden");

            RuleFor(package => package.Number)
                .NotEmpty()
                .WithMessage("Paketnummer muss angegeben werden");

            RuleForEach(package => package.PackageItems)
                .SetValidator(new EventPackageItemDTOValidator());

            // Because the condition requires a non-null list, a venue package with null
            // PackageItems skips this block. Other package types have no item rules here.
            When(package => package.PackageTyp == EventPackageTyp.Venuepackage && package.PackageItems != null, () =>
            {
                RuleFor(x => x.PackageItems)
                    .NotEmpty()
                    .WithMessage("Es müssen Leistungen auf dem Paket vorhanden sein")
                    .Must(ContainsExactlyOneVenueLogisArticle)
                    .WithMessage("Raumpakete benötigen ein Raummieten-Artikel");

            });
        }

        private bool ContainsExactlyOneVenueLogisArticle(ICollection<EventPackgeItemDTO> items)
        {
            if (items == null)
                return false;

            // An item with a null Article does not count. For example, two room-rental items give
            // a count of 2, so validation fails just as it does with none.
            var count = items.Count(x => x.Article is
            { Type: ArticleType.EventRaummietenarikel }
            );

            return count == 1;
        }
    }
}
