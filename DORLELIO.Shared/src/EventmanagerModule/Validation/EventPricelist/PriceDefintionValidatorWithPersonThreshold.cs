/*
 * Checks a price definition's person threshold pair: both ends must be set and the start must be
 * below the end. Each end has its own rule, so one bad pair yields a message on each property.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

namespace DORLELIO.Shared.EventmanagerModule.Validation.EventPricelist;
public class PriceDefintionValidatorWithPersonThreshold: AbstractValidator<EventPriceDefinitionDTO>
{
  public PriceDefintionValidatorWithPersonThreshold()
  {
    // Must also fails when either value is null. For example, From 5 with To null fails here as
    // well as on the To rule, and From 10 with To 10 fails both rules because the bounds may not
    // be equal.
    RuleFor(row => row.PersonPriceholdThresholdFrom)
                  .NotNull().WithMessage("Personenstufen-Start  muss angegeben werden ")
                  .Must((row, thresholdFrom) => IsThresholdFromLessThanTo(thresholdFrom, row.PersonPriceholdThresholdTo)).WithMessage("Personenstufen-Start muss kleiner sein als Personenstufen-Ende");

    RuleFor(row => row.PersonPriceholdThresholdTo)
                    .NotNull().WithMessage("Personenstufe-Ende muss angegeben werden")
                     .Must((row, thresholdTo) => IsThresholdToGreaterThanFrom(row.PersonPriceholdThresholdFrom, thresholdTo)).WithMessage("Personenstufen-Ende muss größer sein als Personenstufen-Start");

  }

  private bool IsThresholdFromLessThanTo(int? thresholdFrom, int? thresholdTo)
  {
    var rangeIsOk = false;
    if (thresholdFrom is not null && thresholdTo is not null)
    {
      rangeIsOk = thresholdFrom < thresholdTo && thresholdFrom is not null && thresholdTo is not null;
    }   
    return rangeIsOk;
  }
  private bool IsThresholdToGreaterThanFrom(int? thresholdFrom, int? thresholdTo)
  {
    var rangeIsOk = false;
    if (thresholdFrom is not null && thresholdTo is not null)
    {
      rangeIsOk = thresholdTo > thresholdFrom && thresholdFrom is not null && thresholdTo is not null;
    }
    return rangeIsOk;
  }
}
