using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Reflection; using DORLELIO.Shared.Core.Interfaces; using Newtonsoft.Json; using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;  using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Communications
{
    /// <summary>
    /// Sent message record identified solely by Id; equality, hashing and ordering all use it, not
    /// SentDate or recipient.
    /// </summary>
    public class SentMessageDTO : IEquatable<SentMessageDTO>, IComparable<SentMessageDTO>, IId, ICloneable
    {
		/// <summary>
		/// Gets or Sets Id
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Gets or Sets HotelId
		/// </summary>
		public Guid? HotelId { get; set; }

		/// <summary>
		/// Gets or Sets EntityId
		/// </summary>
		public Guid? EntityId { get; set; }

		/// <summary>
		/// Gets or Sets SubEntityId
		/// </summary>
		public Guid? SubEntityId { get; set; }

		/// <summary>
		/// Gets or Sets DispatchSettingsId
		/// </summary>
		public Guid? DispatchSettingsId { get; set; }

		/// <summary>
		/// Gets or Sets DispatchSettings
		/// </summary>
		public DispatchSettingDTO DispatchSettings { get; set; }

		/// <summary>
		/// Gets or Sets DispatchType
		/// </summary>
		public DispatchType? DispatchType { get; set; }

		/// <summary>
		/// Gets or Sets DispatchDate
		/// </summary>
		public DateTime? DispatchDate { get; set; }

		/// <summary>
		/// Gets or Sets CommunicationMedia
		/// </summary>
		public CommunicationMedia? CommunicationMedia { get; set; }

		/// <summary>
		/// Gets or Sets RecipientContactId
		/// </summary>
		public Guid? RecipientContactId { get; set; }

		/// <summary>
		/// Gets or Sets RecipientType
		/// </summary>
		public Enums.MasterDataModule.DispatchSettings.Recipient? RecipientType { get; set; }

		/// <summary>
		/// Gets or Sets RecipientEmail
		/// </summary>
		public string RecipientEmail { get; set; }

		/// <summary>
		/// Gets or Sets ResipientPhone
		/// </summary>
		public string ResipientPhone { get; set; }

		/// <summary>
		/// Gets or Sets SentDate
		/// </summary>
		public DateTime? SentDate { get; set; }

        #region Equals and GetHasCode
        public bool Equals(SentMessageDTO other)
        {
            // Null compares unequal; same Id means equal even if the dispatch details differ.
            if (other != null)
                return Id.Equals(other.Id);

            return false;
        }
        public override bool Equals(object obj)
        {
            // Another type becomes null via the as cast and compares unequal.
            return Equals(obj as SentMessageDTO);
        }

        /// <summary>
        /// Gets hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Keep in step with Equals by hashing on Id alone.
            return Id.GetHashCode();
        }

        public int CompareTo(SentMessageDTO other)
        {
            // Ordering is by Guid value, not by DispatchDate or SentDate; a null other throws.
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Shallow copy: the clone shares the same DispatchSettings object, so changes to it
            // show in both.
            return this.MemberwiseClone();
        }

        #endregion Equals and GetHashCode	
    }
}
