/*
 * An internal attribute with no members; applying it carries no data.
 */
using System;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces;

internal class FromRouteAttribute : Attribute
{
    public FromRouteAttribute()
    {
    }
}
