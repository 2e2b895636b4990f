/*
 * Reads a JWT claim by type name and converts the first match's string value with T's
 * TypeDescriptor converter.
 */
using System.IdentityModel.Tokens.Jwt;

namespace DORLELIO.Shared.Core.Extensions
{
	public static class JwtSecurityTokenExtension
	{
		public static Guid GetAzureAdObjectIdClaimValue(this JwtSecurityToken jwt) 
			=> jwt.GetJWTClaimValue<Guid>("oid");

		public static string? GetDisplayNameClaimValue(this JwtSecurityToken jwt)
			=> jwt.GetJWTClaimValue<string>("name");

		public static T? GetJWTClaimValue<T>(this JwtSecurityToken jwt, string claim)
		{
			var value = jwt.Claims.FirstOrDefault(x => x.Type == claim)?.Value;

			// A missing claim gives default, such as Guid.Empty; an unconvertible value makes the
			// converter throw.
			if (value is not null)
				return (T?)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(value);

			return default;
		}
	}
}
