/*
 * Carries a client's core identifying record across the WCF boundary: names, aliases, birth
 * details, physical traits, family links and housing status, all marked for
 * DataContractSerializer. DataAnnotations attributes state the validation rules, such as
 * 50-character limits on names and required codes. It overlaps ClientVitals but uses different
 * numeric types for some codes (int GenderID, byte ClientStateTypeID, int? CountryOfBirth), so
 * values copied between the two must be converted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientTombstone : BaseDataContract
    {
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// StringLength(50) rejects names longer than 50 characters, and Required rejects null,
        /// empty or whitespace-only text.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string FirstName { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)]
        public string LastName { get; set; }

        [DataMember]
        [StringLength(50)]
        public string MiddleName { get; set; }

        [DataMember]
        [Required]
        public int GenderID { get; set; }

        [DataMember]
        [Required]
        public byte ClientStateTypeID { get; set; }

        [DataMember]
        [StringLength(50)]
        public string Aka1 { get; set; }

        [DataMember]
        [StringLength(50)]
        public string Aka2 { get; set; }

        /// <summary>
        /// DOB is nullable but Required, so validation fails while it is null. AproximativeAge and
        /// DOBDateFirmYNbool are separate fields that this class does not tie to it.
        /// </summary>
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime? DOB { get; set; }

        [DataMember]
        public bool DOBDateFirmYNbool { get; set; }

        [DataMember]
        public short? AproximativeAge { get; set; }

        [DataMember]
        [StringLength(50)]
        public string FileNumber { get; set; }

        [DataMember]
        public int? CountryOfBirth { get; set; }

        [DataMember]
        public int? ProvinceOfBirth { get; set; }

        [DataMember]
        [StringLength(50)]
        public string ProvinceFreeText { get; set; }

        [DataMember]
        public int? CityOfBirth { get; set; }

        [DataMember]
        [StringLength(50)]
        public string CityFreeText { get; set; }

        [DataMember]
        [Required]
        public int? CitizenshipTypeID { get; set; }

        [DataMember]
        [Required]
        public int AboriginalStatusID { get; set; }

        [DataMember]
        public byte HairColorTypeID { get; set; }

        [DataMember]
        public byte EyeColorTypeID { get; set; }


        [DataMember]
        public short? ClientHeight { get; set; }

        [DataMember]
        public short? ClientWeight { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string AdditionalAttributes { get; set; }

        [DataMember]
        public int FamilyStatusID { get; set; }

        [DataMember]
        public int? FamilyHeadID { get; set; }

        [DataMember]
        public int? FamilyRoleID { get; set; }

        /// <summary>
        /// FamilyHeads has no initializer, so it is null unless set.
        /// </summary>
        [DataMember]
        public List<ClientListItem> FamilyHeads { get; set; }

        [DataMember]
        [Required]
        public byte ClientHousingStatusTypeID { get; set; }
    }
}
