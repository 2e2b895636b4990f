/*
 * Reads the Culture attribute on a Languages member to return its culture code. The member must
 * carry that attribute, and de-DE is returned only when its CultureCode is null.
 */
using System;
using System.Linq;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule
{
    public static class LanguagesExtensions
    {
        public static string GetCultureCode(this Languages language)
        {
            return (language.GetType().GetMember(language.ToString()).First()
              .GetCustomAttributes(typeof(CultureAttribute), false)[0] as CultureAttribute)?.CultureCode ?? "de-DE";
        }
    }

    public class CultureAttribute : Attribute
    {
        public string CultureCode { get; set; }
        public CultureAttribute(string cultureCode) { CultureCode = cultureCode; }
    }
}
