/*
 * Carries one audit record: which table and entry changed, when, by which user and hotel, with the
 * key, old and new values held as strings.
 */
using System;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Audits
{
    public class AuditDTO : IId
	{
		public Guid Id { get; set; }
		/// <summary>
		/// Nullable, so an audit record need not belong to a hotel.
		/// </summary>
		public Guid? HotelId { get; set; }
		public string TableName { get; set; }
		public DateTime DateTime { get; set; }
		public string KeyValues { get; set; }
		public string OldValues { get; set; }
		public string NewValues { get; set; }
		public Guid? SingleReferenceId { get; set; }
		public Guid? SingleRootReferenceId { get; set; }
		public string EntryName { get; set; }
		public Guid? UserId { get; set; }
		public string UserName { get; set; }
	}
}
