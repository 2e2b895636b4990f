using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Reflection; using DORLELIO.Shared.Core.Interfaces; using Newtonsoft.Json;
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Communications
{
    /// <summary>
    /// Queued message record identified solely by Id; equality, hashing and ordering all use it.
    /// </summary>
    public class SendQueueMessageDTO : IEquatable<SendQueueMessageDTO>, IComparable<SendQueueMessageDTO>, IId, ICloneable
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
		/// Gets or Sets InvoiceId
		/// </summary>
		public Guid? InvoiceId { get; set; }

		/// <summary>
		/// Gets or Sets DispatchSettingId
		/// </summary>
		public Guid? DispatchSettingId { get; set; }

		/// <summary>
		/// Gets or Sets DispatchType
		/// </summary>
		public DispatchType? DispatchType { get; set; }

		/// <summary>
		/// Gets or Sets DispatchMode
		/// </summary>
		public DispatchMode? DispatchMode { get; set; }

		/// <summary>
		/// Gets or Sets QueueDatetime
		/// </summary>
		public DateTime? QueueDatetime { get; set; }

		/// <summary>
		/// Gets or Sets RecipientId
		/// </summary>
		public Guid? RecipientId { get; set; }

		/// <summary>
		/// Gets or Sets RecipientType
		/// </summary>
		public Enums.MasterDataModule.DispatchSettings.Recipient? RecipientType { get; set; }

        public string SendData { get; set; }

        #region Equals and GetHasCode
        public bool Equals(SendQueueMessageDTO other)
        {
            // Null compares unequal; any other instance with the same Id is equal regardless of
            // its other fields.
            if (other != null)
                return Id.Equals(other.Id);

            return false;
        }
        public override bool Equals(object obj)
        {
            // Objects of another type become null through the as cast and so compare unequal.
            return Equals(obj as SendQueueMessageDTO);
        }

        /// <summary>
        /// Gets hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public int CompareTo(SendQueueMessageDTO other)
        {
            // Orders by Guid value, which says nothing about QueueDatetime; a null other throws.
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Shallow copy; SendData and the other fields are strings or values, so the copy can
            // change freely.
            return this.MemberwiseClone();
        }

        #endregion Equals and GetHashCode	
    }
}
