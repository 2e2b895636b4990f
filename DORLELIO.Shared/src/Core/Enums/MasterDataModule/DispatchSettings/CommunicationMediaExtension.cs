/*
 * Translates CommunicationMedia values into the matching MessageType and DocumentType, and reads a
 * per-member attribute marking which media take part in settings. Both mappers are plain switches
 * that return null for every medium they do not list. UseForSettings looks up the enum field by
 * name through reflection.
 */
using DORLELIO.Shared.Core.DTOs.MessageModule;
using DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;
using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings
{
    public static class CommunicationMediaExtension
    {
        /// <summary>
        /// Email maps to MessageType.HotelMail and SMS to SMS. Any other medium yields null, so
        /// callers must handle a missing mapping.
        /// </summary>
        public static MessageType? MapToMessageType(this CommunicationMedia communicationMedia)
        {
            switch (communicationMedia)
            {
                case CommunicationMedia.Email:
                    return MessageType.HotelMail;
                case CommunicationMedia.SMS:
                    return MessageType.SMS;
                default:
                    return null;
            }
        }

        public static DocumentType? MapToDocumentType(this CommunicationMedia communicationMedia)
        {
            switch (communicationMedia)
            {
                case CommunicationMedia.Email:
                    return DocumentType.Email;
                case CommunicationMedia.SMS:
                    return DocumentType.SMS;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Finds the field whose name equals the value's ToString. It returns false when the member
        /// has no UseForSettings attribute or the attribute holds false.
        /// </summary>
        public static bool UseForSettings(this CommunicationMedia communicationMedia)
        {
            var attribute = communicationMedia.GetType().GetField(communicationMedia.ToString())
                  .GetCustomAttribute<UseForSettingsAttribute>();
            return attribute?.UseForSettings == true;
        }

    }

    public class UseForSettingsAttribute : Attribute
    {
        public bool UseForSettings { get; }
        public UseForSettingsAttribute(bool useForSettings)
        {
            UseForSettings = useForSettings;
        }
    }
}
