/*
 * Maps a place with its type, cluster, optional address and referrer category, and it gathers the
 * place's people-contact and offered-service rows. The type link is required. The address and
 * referrer-category links are optional because their key columns are nullable.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Places
    {
        /// <summary>
        /// Both collections start empty, so contacts and services can be added to a new place.
        /// </summary>
        public HIFIS_Places()
        {
            this.HIFIS_Places_PeopleContacts = new HashSet<HIFIS_Places_PeopleContacts>();
            this.HIFIS_Places_ServicesOffered = new HashSet<HIFIS_Places_ServicesOffered>();
        }

        [Key]
        public int PlaceID { get; set; }
        public string Name { get; set; }
        public short PlaceTypeID { get; set; }
        public Nullable<int> AddressID { get; set; }
        /// <summary>
        /// ClusterID is a required short with no navigation in this class.
        /// </summary>
        public short ClusterID { get; set; }
        public Nullable<short> ReferrerCategTypeID { get; set; }
        /// <summary>
        /// ReferableFromYN, ReferableToYN and ActiveYN are strings with no limit set here.
        /// </summary>
        public string ReferableFromYN { get; set; }
        public string ReferableToYN { get; set; }
        public string ActiveYN { get; set; }
        public string Comments { get; set; }

        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
        [ForeignKey("PlaceTypeID")]
        public virtual HIFIS_PlaceTypes HIFIS_PlaceTypes { get; set; }
        [ForeignKey("ReferrerCategTypeID")]
        public virtual HIFIS_ReferrerCategTypes HIFIS_ReferrerCategTypes { get; set; }
        /// <summary>
        /// The contact rows carry a PlaceID but declare no navigation back to the place.
        /// </summary>
        public virtual ICollection<HIFIS_Places_PeopleContacts> HIFIS_Places_PeopleContacts { get; set; }
        /// <summary>
        /// Each service row is keyed by the pair of PlaceID and ServicesOfferedTypeID, so a place
        /// lists a given service type at most once.
        /// </summary>
        public virtual ICollection<HIFIS_Places_ServicesOffered> HIFIS_Places_ServicesOffered { get; set; }
    }
}
