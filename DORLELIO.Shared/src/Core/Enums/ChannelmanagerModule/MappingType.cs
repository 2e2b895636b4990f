/*
 * Kinds of mapping, from single entities to category, package and rate combinations, numbered 0–7.
 */
namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum MappingType
{
    Category,
    Article,
    Rate,
    Package,
    CategoryRate,
    CategoryPackage,
    CategoryPackageRate,
    PackageRate
}
