using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Banks
{
	/// <summary>
	/// Represents banking account structure of <see cref="DORLELIO.Shared.Core.DomainModels.Banks.BankInformation"/> and is a reference to the financial module
	/// </summary>
	public class BankInformationDTO : EntityDTO, IId
	{
		/// <summary>
		/// This denotes if this is default settings for the hotel or if it is custom.
		/// </summary>
		public bool IsStandardBank { get; set; }

		/// <summary>
		/// Plain strings with no validation attributes, so nothing in this type checks the IBAN or
		/// BIC format.
		/// </summary>
		public string BankName { get; set; }
        public string AccountHolder { get; set; }
		public string IBAN { get; set; }

		/// <summary>
		/// Reference to BIC = <see cref="DORLELIO.Shared.Core.DomainModels.Banks.BankInformation.BIC"/>
		/// </summary>
		public string BIC { get; set; }
	}
}
