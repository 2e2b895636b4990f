/*
 * Holds the connection settings of one guest registration system and decides, from System alone,
 * which of those settings apply. Each Visible method compares System with fixed RegistrationSystem
 * values, so changing System changes which fields a form shows and the validation checks.
 * LastRegistrationNumber and NextRegistrationNumber have no flags of their own and share
 * RegistrationNumberVisible, which holds for Wintop and Unisys.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.RegistrationModule;

namespace DORLELIO.Shared.Core.DTOs.RegistrationModule;

public class RegistrationDTO : EntityDTO
{
    public RegistrationSystem System { get; set; }
    public string CompanyNumber { get; set; }
    public string CommuneId { get; set; }
    public string ClientId { get; set; }
    public string User { get; set; }
    public string Password { get; set; }
    public string RegistrationServer { get; set; }
    public string PrintServer { get; set; }
    public string UploadServer { get; set; }
    public long? LastRegistrationNumber { get; set; }
    public long? NextRegistrationNumber { get; set; }
    public Guid? BedTaxArticleId { get; set; }
    
    // Which fields a registration system needs; the validation checks a field only when it is visible.
    public bool CompanyNumberVisible() => System == RegistrationSystem.AVS || System == RegistrationSystem.Bayerwaldmedia;
    public bool CommuneIdVisible() => System == RegistrationSystem.Feratel;
    public bool ClientIdVisible() => System == RegistrationSystem.Feratel || System == RegistrationSystem.Alturos;
    /// <summary>
    /// Written as "not Bayerwaldmedia", so every other enum value shows User, including values not
    /// named anywhere here; PasswordVisible follows the same rule.
    /// </summary>
    public bool UserVisible() => System != RegistrationSystem.Bayerwaldmedia;
    public bool PasswordVisible() => System != RegistrationSystem.Bayerwaldmedia;
    public bool RegistrationServerVisible() => System == RegistrationSystem.Feratel || System == RegistrationSystem.Unisys;
    public bool PrintServerVisible() => System == RegistrationSystem.Unisys;
    public bool UploadServerVisible() => System == RegistrationSystem.Unisys;
    public bool RegistrationNumberVisible() => System == RegistrationSystem.Wintop || System == RegistrationSystem.Unisys;
    /// <summary>
    /// The bed tax article is shown for every system, whatever System holds.
    /// </summary>
    public bool BedTaxArticleVisible() => true;
}
