/*
 * Plain data carrier for a booking record that inherits from EntityDTO and implements IId, with no
 * logic of its own.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.Shared.DTOs.ChannelmanagerModule
{
  public class ChannelmanagerBookingDTO : EntityDTO, IId
  {
    public Guid ChannelmanagerId { get; set; }
    public ChannelmanagerSystems System { get; set; }
    public string Filename { get; set; }
    /// <summary>
    /// Retry, ImportSuccessfull and both dates are nullable, so unset values stay null instead of
    /// defaulting to 0, false or DateTime.MinValue.
    /// </summary>
    public int? Retry { get; set; }
    public bool? ImportSuccessfull { get; set; }
    public DateTime? RetrievalDateUtc { get; set; }
    public DateTime? ImportDateUtc { get; set; }
    public string ReservationStatus { get; set; }
    public string FileContent { get; set; }
  }
}
