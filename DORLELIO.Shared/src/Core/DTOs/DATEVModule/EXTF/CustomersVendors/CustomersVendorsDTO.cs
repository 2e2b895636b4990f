using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.CustomersVendors;

/// <summary>
/// This is a custom wrapper for data serialization via API
/// All batch items are stored in the database in this wrapper so that only one call from
/// source system is necessary to DATEV
/// </summary>
public class CustomersVendorsDTO : ExtfFileHeaderDTO
{
    /// <summary>
    /// Created on first read, so CustomerVendorList never returns null after a null assignment.
    /// </summary>
    private List<CustomersVendorsItemDTO> customerVendorList;
    public string ClientAppVersion { get; set; } = "0.9";

    /// <summary>
    /// The customer and vendor items
    /// </summary>
    public List<CustomersVendorsItemDTO> CustomerVendorList
    {
        get
        {
            if (customerVendorList == null) customerVendorList = new List<CustomersVendorsItemDTO>();
            return customerVendorList;
        }
        set => customerVendorList = value;
    }
}
