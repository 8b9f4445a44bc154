/*
 * Declares ClientAppearance, which sends a client's hair and eye color type IDs, height and weight
 * as nullable shorts, so any of them can be left without a value.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
	[DataContract]
	public class ClientAppearance : BaseDataContract
	{

		[DataMember]
		public int ClientID { get; set; }

		[DataMember]
		public short? HairColorTypeID { get; set; }

		[DataMember]
		public short? EyeColorTypeID { get; set; }

		[DataMember]
		public short? ClientHeight { get; set; }

		[DataMember]
		public short? ClientWeight { get; set; }

	}
}
