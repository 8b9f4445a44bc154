/*
 * Entity holding a URL per AddressMappingInfoID, which HIFIS_Addresses rows can point to through
 * their optional AddressMappingInfoID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_AddressMappingInfo
    {
        [Key]
        public int AddressMappingInfoID { get; set; }
        public string URL { get; set; }
    }
}
