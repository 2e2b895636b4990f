/*
 * Answers three questions about a BedType: whether it is among the flags of an AssignedBedType,
 * whether a ChildLevelDTO allows it, and whether it reduces availability. Assignment checks match
 * the two enums by member name, not by number. The child-level check maps each bed type to one
 * boolean on the DTO. The availability check reads the ReducesAvailability attribute declared
 * here, which BedType's members carry.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.PricingSystem
{

    public static class BedTypeExtensions
    {
        public static bool IsInAssignment(this BedType bedType, AssignedBedType assignments)
        {
            // Parsing by name links the two enums. A bed type with no same-named AssignedBedType
            // member counts as not assigned, whatever flags are set.
            if (!Enum.TryParse<AssignedBedType>(bedType.ToString(), out var assignedBedType))
            {
                return false;
            }
            if (!assignments.HasFlag(assignedBedType))
            {
                return false;
            }
            return true;
        }

        public static bool IsNotInAssignment(this BedType bedType, AssignedBedType assignments)
        {
            return !bedType.IsInAssignment(assignments);
        }

        /// <summary>
        /// Each known bed type reads its own flag on the DTO; a value outside the four members
        /// gives false.
        /// </summary>
        public static bool IsDefinedInChildLevel(this BedType bedType, ChildLevelDTO childLevel)
        {
            switch (bedType)
            {
                case BedType.RegularBed:
                    return childLevel.IsRegularBed;
                case BedType.ParentsBed:
                    return childLevel.IsParentsBed;
                case BedType.ExtraBed:
                    return childLevel.IsExtraBed;
                case BedType.BabyBed:
                    return childLevel.IsBabyBed;
                default:
                    return false;
            }
        }

        public static bool IsNotDefinedInChildLevel(this BedType bedType, ChildLevelDTO childLevel)
        {
            return !bedType.IsDefinedInChildLevel(childLevel);
        }

        public static bool ReducesAvailability(this BedType bedType)
        {
            var attribute = bedType.GetType().GetField(bedType.ToString())
                  .GetCustomAttribute<ReducesAvailabilityAttribute>();
            // A missing attribute counts as not reducing. ParentsBed and BabyBed carry false, so
            // they leave availability unchanged.
            return attribute?.IsBlocking == true;
        }
    }

    public class ReducesAvailabilityAttribute : Attribute
    {
        public bool IsBlocking { get; }
        public ReducesAvailabilityAttribute(bool isBlocking)
        {
            IsBlocking = isBlocking;
        }
    }


}
