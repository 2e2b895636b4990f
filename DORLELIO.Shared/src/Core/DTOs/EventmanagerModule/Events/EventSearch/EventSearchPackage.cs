/*
 * A package found by an event search, with the rates that can be booked for it.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

public class EventSearchPackage
{
    public string PackageName { get; set; }
    public Guid PackageId { get; set; }
    public List<EventSearchPackageRate> AvailableRates { get; set; }
}
