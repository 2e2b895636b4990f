/*
 * Links a contact to a nation. Equals compares only ContactId and NationId, ignoring inherited
 * members, and a null argument is never equal.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactNationalityDTO : EntityDTO, IEquatable<ContactNationalityDTO>
{
	public Guid? ContactId { get; set; }
	public Guid? NationId { get; set; }

	public bool Equals(ContactNationalityDTO? other)
	{
		if (other == null)
		{
			return false;
		}
		return ContactId == other.ContactId && NationId == other.NationId;
	}
}
