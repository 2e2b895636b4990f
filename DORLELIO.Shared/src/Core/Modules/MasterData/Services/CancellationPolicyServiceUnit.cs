/*
 * Computes a cancellation fee as a percentage of a reference amount under a cancellation policy.
 * The public method picks a calculator by the policy's warranty type. The options are a flat
 * percentage, a percentage chosen by the minute of day relative to the arrival day, or one chosen
 * by whole days before arrival or after booking. The last three look up a matching entry in the
 * policy's cancellation levels and fail with a message when none matches. Every result is returned
 * as an already completed task.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.CancellationPolicy;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Modules.MasterData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Modules.MasterData.Services
{
    public class CancellationPolicyServiceUnit : ICancellationPolicyServiceUnit
    {
        /// <summary>
        /// Returns a completed task holding null when the policy or its warranty type is null, or
        /// when the type has no case below. Callers must handle that null besides Success and Fail.
        /// </summary>
        public Task<DORLELIOResult<decimal>> CalculateCancellationFeeAsync(CancellationPolicyDTO cancellationPolicy, DateOnly arrivalDate, DateOnly bookingDate, DateTime cancellationDate, decimal referenceAmount)
        {
            DORLELIOResult<decimal> result = null;

            if (cancellationPolicy?.WarrantyType == null)
                return Task.FromResult(result);

            switch (cancellationPolicy.WarrantyType)
            {
                case CancellationPolicyWarrantyType.Fixed:
                    result = GetForFixed(referenceAmount, cancellationPolicy);
                    break;

                case CancellationPolicyWarrantyType.DayTime:
                    result = GetForDateTime(arrivalDate, cancellationDate, referenceAmount, cancellationPolicy);
                    break;

                case CancellationPolicyWarrantyType.Before_Arrival:
                    result = GetForBeforeArrival(arrivalDate, cancellationDate, referenceAmount, cancellationPolicy);
                    break;

                case CancellationPolicyWarrantyType.After_Booking:
                    result = GetForAfterBooking(bookingDate, cancellationDate, referenceAmount, cancellationPolicy);
                    break;

                default:
                    break;
            }

            return Task.FromResult(result);
        }

        private DORLELIOResult<decimal> GetForAfterBooking(DateOnly referenceDate, DateTime cancellationDate, decimal referenceAmount, CancellationPolicyDTO cancellationPolicy)
        {
            const int hundred = 100;

            // Whole days elapsed since booking, rounded down: a converted booking date 3.6 days
            // before the cancellation gives 3. The conversion yields a nullable span, hence the
            // !.Value.
            var totalDaysToBooking = Math.Floor((cancellationDate - DateOnlyExtensions.ToDateTime(referenceDate))!.Value.TotalDays);

            // Both bounds are inclusive. SingleOrDefault throws if two levels overlap on the day
            // count and returns null if none covers it.
            var validCancellationLevel = cancellationPolicy
                        .CancellationLevels
                        .Where(x =>
                            totalDaysToBooking >= x.FromDays &&
                            totalDaysToBooking <= x.ToDays
                         )
                        .SingleOrDefault();

            if (validCancellationLevel == null)
                return DORLELIOResult.Fail<decimal>("Keinen passenden Policy-Level-Eintrag gefunden.");

            // The level Amount is a percentage: a reference of 200 with Amount 50 gives 100. A
            // null product becomes a fee of 0 through GetValueOrDefault.
            var amountToPay = (referenceAmount * (decimal?)validCancellationLevel.Amount) / hundred;

            return DORLELIOResult.Success<decimal>(amountToPay.GetValueOrDefault());
        }

        private DORLELIOResult<decimal> GetForBeforeArrival(DateOnly referenceDate, DateTime cancellationDate, decimal referenceAmount, CancellationPolicyDTO cancellationPolicy)
        {
            const int hundred = 100;
            
            // Whole days until arrival, rounded down. Cancelling after arrival gives a negative
            // count, which only a level with a negative FromDays can match.
            var totalDaysToArrival = Math.Floor((DateOnlyExtensions.ToDateTime(referenceDate) - cancellationDate)!.Value.TotalDays);

            var validCancellationLevel = cancellationPolicy
                                            .CancellationLevels
                                            .Where(x =>
                                                totalDaysToArrival >= x.FromDays &&
                                                totalDaysToArrival <= x.ToDays
                                             )
                                            .SingleOrDefault();

            if (validCancellationLevel == null)
                return DORLELIOResult.Fail<decimal>("Keinen passenden Policy-Level-Eintrag gefunden.");

            var amountToPay = (referenceAmount * (decimal?)validCancellationLevel.Amount) / hundred;

            return DORLELIOResult.Success<decimal>(amountToPay.GetValueOrDefault());
        }

        private DORLELIOResult<decimal> GetForDateTime(DateOnly referenceDate, DateTime cancellationDate, decimal referenceAmount, CancellationPolicyDTO cancellationPolicy)
        {           
            const int hundred = 100;  

            DateOnly dateOnly = cancellationDate.ToDateOnly();

            // The minute used for matching is 0 when cancelling before the arrival day and 1440
            // (24 * 60) after it. On the arrival day itself, the helper's minute-of-day value for
            // the cancellation time is used.
            var todayMinutes = dateOnly < referenceDate ? 0 : DateTimeHelper.TotalMinutesOfDay(cancellationDate);
            todayMinutes = dateOnly > referenceDate ? 24 * 60 : todayMinutes;

            var validCancellationLevel = cancellationPolicy
                .CancellationLevels
                .Where(x => todayMinutes >= x.FromTime && todayMinutes < x.ToTime)
                .SingleOrDefault();

            if (validCancellationLevel == null)
                return DORLELIOResult.Fail<decimal>("Keinen passenden Policy-Level-Eintrag gefunden.");

            var amountToPay = (referenceAmount * (decimal?)validCancellationLevel.Amount) / hundred;

            return DORLELIOResult.Success<decimal>(amountToPay.GetValueOrDefault());
        }   

        private DORLELIOResult<decimal> GetForFixed(decimal referenceAmount, CancellationPolicyDTO cancellationPolicy)
        {
            // Ignores dates and levels and treats WarrantyAmount as a percentage: 300 with
            // WarrantyAmount 20 gives 60.
            return DORLELIOResult.Success<decimal>(referenceAmount * (decimal)cancellationPolicy.WarrantyAmount / 100);
        }
    }
}
