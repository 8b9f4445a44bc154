/*
 * Describes one bed in a room of a shelter. It holds status and type IDs with their names, active,
 * overflow and mobile flags as strings, a taken flag, an effective date and comments. It also
 * carries the optional NumberOfBedsToAdd and StartIndex values.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BedTombstone : BaseDataContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int RoomID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public short BedStatusID { get; set; }

        [DataMember]
        public string BedStatusName { get; set; }

        [DataMember]
        public short BedTypeID { get; set; }

        [DataMember]
        public string BedTypeName { get; set; }

        [DataMember]
        public int ShelterID { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }

        [DataMember]
        public string OverflowYN { get; set; }

        [DataMember]
        public string MobileYN { get; set; }

        /// <summary>
        /// isTaken is written in lower case, and with no Name given this is also its serialized
        /// member name.
        /// </summary>
        [DataMember]
        public bool isTaken { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public short BedStatusTypeID { get; set; }

        [DataMember]
        public int? NumberOfBedsToAdd { get; set; }

        [DataMember]
        public int? StartIndex { get; set; }

        [DataMember]
        public string Comments { get; set; }
    }
}
