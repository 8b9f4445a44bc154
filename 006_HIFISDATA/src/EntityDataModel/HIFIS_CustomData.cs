/*
 * Entity holding one value of a user-defined custom field for one custom link. It has one column
 * per value kind (boolean, text, integer, double, date, time and document), and all of them are
 * nullable. Drop-down selections go in the child collection instead, one row per chosen lookup
 * item, and the constructor starts that collection empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_CustomData
    {
        public HIFIS_CustomData()
        {
            this.HIFIS_CustomDataDropDownSelected = new HashSet<HIFIS_CustomDataDropDownSelected>();
        }

        [Key]
        public int CustomDataID { get; set; }
        public int CustomFieldID { get; set; }
        /// <summary>
        /// CustomLinkID has no navigation on this side; HIFIS_CustomLinks holds these rows in its
        /// HIFIS_CustomData collection.
        /// </summary>
        public int CustomLinkID { get; set; }
        public Nullable<bool> BooleanValue { get; set; }
        public string TextValue { get; set; }
        public Nullable<int> NumericValue { get; set; }
        public Nullable<double> DecimalValue { get; set; }
        public Nullable<System.DateTime> DateValue { get; set; }
        public Nullable<System.TimeSpan> TimeValue { get; set; }
        /// <summary>
        /// DocumentID is nullable; when it is set, the HIFIS_Documents navigation loads the
        /// referenced document.
        /// </summary>
        public Nullable<int> DocumentID { get; set; }

        [ForeignKey("CustomFieldID")]
        public virtual HIFIS_CustomFields HIFIS_CustomFields { get; set; }
        [ForeignKey("DocumentID")]
        public virtual HIFIS_Documents HIFIS_Documents { get; set; }
        public virtual ICollection<HIFIS_CustomDataDropDownSelected> HIFIS_CustomDataDropDownSelected { get; set; }
    }
}
