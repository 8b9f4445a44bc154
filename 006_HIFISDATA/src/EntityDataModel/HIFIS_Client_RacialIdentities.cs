/*
 * Entity Framework entity assigning a racial identity type to a client from a start date; the
 * ClientID and type pair forms the key, so each type appears once per client.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_RacialIdentities
    {
        [Key, Column(Order = 0)]
        public int ClientID { get; set; }
        [Key, Column(Order = 1)]
        public short ClientRacialIdentityTypeID { get; set; }
        public System.DateTime DateStart { get; set; }

        [ForeignKey("ClientRacialIdentityTypeID")]
        public virtual HIFIS_ClientRacialIdentityTypes HIFIS_ClientRacialIdentityTypes { get; set; }
    }
}
