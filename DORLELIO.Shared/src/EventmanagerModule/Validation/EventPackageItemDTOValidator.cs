/*
 * Checks a single package item. ArticleId must differ from its type's default value, and Price
 * must be zero or more.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;

namespace DORLELIO.Shared.EventmanagerModule.Validation
{
    public class EventPackageItemDTOValidator : AbstractValidator<EventPackgeItemDTO>
    {
        public EventPackageItemDTOValidator()
        {
            RuleFor(x => x.ArticleId)
                .Must(articleId => articleId != default)
                .WithMessage("Artikel muss angegeben werden");

            RuleFor(x => x.Price)
                .GreaterThanOrEqualTo(0)
                .WithMessage("Preis muss größer gleich 0 sein");
        }
    }
}
