/*
 * Links one user to one hotel with a permissions string, either through the three-argument
 * constructor or by setting the properties afterwards.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure
{
	public class HotelAssignmentDTO
	{
		public HotelAssignmentDTO() { }

		public HotelAssignmentDTO(Guid hotelId, Guid userId, string permissions) 
		{
			HotelId = hotelId;
			UserId = userId;
			Permissions = permissions;
		}

		public Guid HotelId { get; set; }
		public Guid UserId { get; set; }
		public string Permissions { get; set; }
	}
}
