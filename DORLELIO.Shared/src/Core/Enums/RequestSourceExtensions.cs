/*
 * Reads the HasUserSettings attribute on a RequestSource member. A member without it, or with
 * false, gives false, while DORLELIO carries true and so gives true.
 */
using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums
{
    public static class RequestSourceExtensions
    {
        public static bool HasUserSettings(this RequestSource requestSource)
        {
            var attribute = requestSource.GetType().GetField(requestSource.ToString())
                  .GetCustomAttribute<HasUserSettingsAttribute>();
            return attribute?.HasUserSettings == true;
        }
    }

    public class HasUserSettingsAttribute : Attribute
    {
        public bool HasUserSettings { get; }
        public HasUserSettingsAttribute(bool hasUserSettings)
        {
            HasUserSettings = hasUserSettings;
        }
    }
}
