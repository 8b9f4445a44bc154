/*
 * Maps a registration record holding a service provider name, a status, the last sync time and
 * stored XML and HTML text, along with a collection of clusters.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Registration
    {
        /// <summary>
        /// The cluster collection starts empty, so clusters can be added to a new registration.
        /// </summary>
        public HIFIS_Registration()
        {
            this.HIFIS_Cluster = new HashSet<HIFIS_Cluster>();
        }

        [Key]
        public int ID { get; set; }
        public string ServiceProviderName { get; set; }
        /// <summary>
        /// RegistrationStatusTypeID has no navigation here.
        /// </summary>
        public int RegistrationStatusTypeID { get; set; }
        public Nullable<System.DateTime> LastSynchedDate { get; set; }
        /// <summary>
        /// Both objects are kept as plain strings, and this class does no parsing of them.
        /// </summary>
        public string XMLObject { get; set; }
        public string HTMLObject { get; set; }

        public virtual ICollection<HIFIS_Cluster> HIFIS_Cluster { get; set; }
    }
}
