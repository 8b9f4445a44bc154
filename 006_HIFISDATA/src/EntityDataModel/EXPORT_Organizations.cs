/*
 * Entity for an exported organization: name, city name, coded bed, provider and service types, and
 * regular and overflow bed counts, each nullable.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_Organizations
    {
        /// <summary>
        /// IDs are set by the code that writes the row; the database does not generate them.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> BedType { get; set; }
        public Nullable<int> ProviderType { get; set; }
        public Nullable<int> ServiceOfferedType { get; set; }
        public string CityName { get; set; }
        public Nullable<int> RegularBedCount { get; set; }
        public Nullable<int> OverflowBedCount { get; set; }
    }
}
