/*
 * Entity Framework link entity joining a client to a house placement, keyed on the ClientID and
 * HousePlacementID pair; only the client has a navigation here.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Clients_HousePlacements
    {
        [Key, Column(Order = 0)]
        public int ClientID { get; set; }
        [Key, Column(Order = 1)]
        public int HousePlacementID { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
    }
}
