/*
 * Join row that gives an organization one attribute type. It is keyed on OrganizationID then
 * OrgAttributeTypeID, so the same attribute cannot repeat for one organization.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Organization_OrgAttributeTypes
    {
        [Key, Column(Order = 0)]
        public int OrganizationID { get; set; }
        [Key, Column(Order = 1)]
        public short OrgAttributeTypeID { get; set; }
    }
}
