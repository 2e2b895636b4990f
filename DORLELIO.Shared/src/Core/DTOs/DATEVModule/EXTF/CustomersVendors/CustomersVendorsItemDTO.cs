/*
 * Customers and vendors item of the DATEV EXTF export types.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.CustomersVendors;

public class CustomersVendorsItemDTO : EntityDTO
{
}
