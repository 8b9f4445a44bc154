/*
 * Records one financial item for a client, either a liability or an asset. It holds an amount,
 * optional dates, a description, country, province and owning organization, plus edit and share
 * flags. Only the organization link has a navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_LiabilitiesOrAssests
    {
        [Key]
        public int LiabilityOrAssetID { get; set; }
        public int ClientID { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// AssetTypeID and LiabilityTypeID are both nullable, and IsAssetYN is a separate string
        /// flag for which kind the row is.
        /// </summary>
        public Nullable<short> AssetTypeID { get; set; }
        public Nullable<short> LiabilityTypeID { get; set; }
        public string IsAssetYN { get; set; }
        public short CountryID { get; set; }
        public Nullable<short> ProvinceID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string EditableYN { get; set; }
        public string ShareYN { get; set; }

        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
