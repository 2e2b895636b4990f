/*
 * Holds a gateway's settings, credentials and last known state. Data annotations check the input;
 * a validator such as DataAnnotations reports the German messages.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Gateways;

public class GatewayDTO : EntityDTO, IId
{
    /// <summary>
    /// Name must have 4 to 255 characters; AllowEmptyStrings false also rejects empty input.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [StringLength(255, MinimumLength = 4, ErrorMessage = "Geben Sie mindestens 4 aber nicht mehr als 255 Zeichen ein")]
    public string Name { get; set; }

    /// <summary>
    /// Exactly eight hex digits in either case, for example "ABCDEF12". The regex and the length
    /// rule both enforce the count.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [RegularExpression("^([0-9A-Fa-f]{8})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: ABCDEF12")]
    [StringLength(8, MinimumLength = 8, ErrorMessage = "Erwartet werden 8 Zeichen")]
    public string NetworkId { get; set; }

    /// <summary>
    /// Exactly sixteen hex digits, for example "AABBCCDD11223344".
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [RegularExpression("^([0-9A-Fa-f]{16})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: AABBCCDD11223344")]
    [StringLength(16, MinimumLength = 16, ErrorMessage = "Erwartet werden 16 Zeichen")]
    public string GatewayEui { get; set; }

    /// <summary>
    /// Six two-digit hex groups separated by colons. "AB:CD:EF:12:34:56" passes; dashes or missing
    /// leading zeros fail.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [RegularExpression("^([0-9A-Fa-f]{2}[:]){5}([0-9A-Fa-f]{2})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: AB:CD:EF:12:34:56")]
    public string MacAddress { get; set; }

    /// <summary>
    /// Description is optional because it has no Required attribute, and only a maximum of 255
    /// characters is set.
    /// </summary>
    [StringLength(255, ErrorMessage = "Geben Sie mindestens 4 aber nicht mehr als 255 Zeichen ein")]
    public string Description { get; set; }

    public int Card { get; set; }

    /// <summary>
    /// The pattern alone would accept an empty string, because of the star; Required with
    /// AllowEmptyStrings false is what demands at least one character.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [RegularExpression("^[a-zA-Z0-9]*$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: nur Buchstaben (ohne Sonderzeichen) und Zahlen")]
    public string ApiKey { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [RegularExpression("^[a-zA-Z0-9-_=]*$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: nur Buchstaben, Zahlen und '-_='")]
    public string AccessToken { get; set; }

    /// <summary>
    /// Same eight-hex-digit rule as NetworkId.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Diese Angabe ist erforderlich")]
    [RegularExpression("^([0-9A-Fa-f]{8})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: ABCDEF12")]
    [StringLength(8, MinimumLength = 8, ErrorMessage = "Erwartet werden 8 Zeichen")]
    public string AppId { get; set; }

    public DateTime? LastData { get; set; }
    /// <summary>
    /// Read-only display text: the fixed "nie" placeholder when LastData is null, otherwise
    /// day.month.year hour:minute with a four-digit year.
    /// </summary>
    public string LastDataText => LastData == null ? "--- nie ---" : LastData.Value.ToString("dd.MM.yyyy HH:mm");
    public bool Connected { get; set; }
    public string ErrorMessage { get; set; }

    /// <summary>
    /// Base and Model are preset strings, so a new instance has them even when no value is
    /// supplied.
    /// </summary>
    public string Base { get; set; } = "milesight";
    public string Model { get; set; } = "ug65";
}
