/*
 * Entity defining a custom field inside a custom table. It holds the field type, mandatory and
 * active flags, names, an input mask, optional minimum and maximum, layout coordinates and
 * position, an enable-other flag and an optional lookup table. Its own lookup items, which the
 * constructor starts empty, hold the choices tied to this field.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_CustomFields
    {
        public HIFIS_CustomFields()
        {
            this.HIFIS_CustomLookUps = new HashSet<HIFIS_CustomLookUps>();
        }

        [Key]
        public int CustomFieldID { get; set; }
        public int CustomTableID { get; set; }
        public short FieldTypeID { get; set; }
        public string MandatoryYN { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public string ActiveYN { get; set; }
        public string Mask { get; set; }
        /// <summary>
        /// Minimum and Maximum are nullable, so either bound may be absent.
        /// </summary>
        public Nullable<int> Minimum { get; set; }
        public Nullable<int> Maximum { get; set; }
        public Nullable<int> xCoordinate { get; set; }
        public Nullable<int> yCoordinate { get; set; }
        public Nullable<int> Position { get; set; }
        public string EnableOtherYN { get; set; }
        public Nullable<int> LookupTablesID { get; set; }

        /// <summary>
        /// LookupTablesID is nullable, so a field may have no lookup table and this navigation may
        /// be null.
        /// </summary>
        [ForeignKey("LookupTablesID")]
        public virtual HIFIS_LookupTables HIFIS_LookupTables { get; set; }
        public virtual ICollection<HIFIS_CustomLookUps> HIFIS_CustomLookUps { get; set; }
    }
}
