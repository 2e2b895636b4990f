/*
 * Kinds of entity a rate restriction can target: category, rate, package or article.
 */
namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum RateRestrictionType
{
    Category,
    Rate,
    Package,
    Article
}
