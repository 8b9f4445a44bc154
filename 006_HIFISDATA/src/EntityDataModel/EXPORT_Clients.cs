/*
 * Entity Framework entity for an exported client: name, birth date, family head and coded
 * demographic fields held as nullable ints. It also carries the client's exported stays, turnaways
 * and indicators, each of which points back through its ClientID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_Clients
    {
        /// <summary>
        /// Starts the three collections empty, so a new client can be added to or enumerated
        /// without null checks.
        /// </summary>
        public EXPORT_Clients()
        {
            this.EXPORT_Stays = new HashSet<EXPORT_Stays>();
            this.EXPORT_Turnaways = new HashSet<EXPORT_Turnaways>();
            this.EXPORT_Indicators = new HashSet<EXPORT_Indicators>();
        }

        /// <summary>
        /// The writer must set ID itself. Unlike the int keys of EXPORT_Stays or EXPORT_Indicators,
        /// which by Entity Framework convention are identity columns, the database does not
        /// generate it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public Nullable<int> FamilyHeadID { get; set; }
        public Nullable<int> Gender { get; set; }
        public Nullable<System.DateTime> DateOfBirth { get; set; }
        public Nullable<int> AboriginalIndicator { get; set; }
        public Nullable<int> CitizenshipStatus { get; set; }
        public Nullable<int> VeteranIndicator { get; set; }
        public Nullable<int> CountryOfBirth { get; set; }
        public Nullable<int> FamilyRoleType { get; set; }

        public virtual ICollection<EXPORT_Stays> EXPORT_Stays { get; set; }
        public virtual ICollection<EXPORT_Turnaways> EXPORT_Turnaways { get; set; }
        public virtual ICollection<EXPORT_Indicators> EXPORT_Indicators { get; set; }
    }
}
