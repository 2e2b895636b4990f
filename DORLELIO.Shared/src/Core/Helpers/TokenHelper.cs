/*
 * Removes every "Bearer " occurrence and decodes the JWT's header and claims without checking its
 * signature or lifetime.
 */
using System;
using System.IdentityModel.Tokens.Jwt;

namespace DORLELIO.Shared.Core.Helpers
{
    public class TokenHelper
    {
        public static JwtSecurityToken GetJWTToken(string token)
        {
            token = token.Replace("Bearer ", "");
            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            return handler.ReadJwtToken(token);
        }
    }
}
