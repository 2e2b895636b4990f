/*
 * Assigns, per channel manager and year, an optional package to a city and a family meal type. It
 * holds the package id alongside an optional Package reference.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Interfaces;




namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;




public class ChannelmanagerHrsMealTypeDTO : EntityDTO, IId
{
    #region Scalar Properties

    public Guid ChannelmanagerId { get; set; }

    public Int32 Year { get; set; }

    public Guid? PackageId { get; set; }

    public MealTypeCity MealTypeCity { get; set; }

    public MealTypeFamily MealTypeFamily { get; set; }

    #endregion




    #region Reference Properties
    public virtual PackageDTO?Package { get; set; }
    #endregion
}
