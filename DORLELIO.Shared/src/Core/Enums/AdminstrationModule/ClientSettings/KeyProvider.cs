/*
 * Door-key systems 0 to 5, each with its display name in a Description attribute.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum KeyProvider
	{
		/// <summary>
		/// Haefele is 0 and so the default provider.
		/// </summary>
		[Description("Häfele")] Haefele = 0,
		[Description("Salto")] Salto = 1,
		[Description("Messerschmitt")] Messerschmitt = 2,
		[Description("VingCard Vostio")] VingcardVostio=3,
		[Description("VingCard Visionline")] VingcardVisionline=4,
        [Description("Digibox")] DigiBox = 5
	}
}
