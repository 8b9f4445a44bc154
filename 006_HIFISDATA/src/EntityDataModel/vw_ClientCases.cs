namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class vw_ClientCases
    {
        /// <summary>
        /// CaseID must be unique among the rows, because rows sharing a key would come back as one
        /// tracked object.
        /// </summary>
        [Key]
        public int CaseID { get; set; }
        public int PrimaryClientID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public int OrganizationID { get; set; }
        public string OrganizationName { get; set; }
        public string PrivacyYN { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// DateEnd and TargetDate are nullable, so an open case can have neither.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public short CaseStateTypeID { get; set; }
        public short DesiredOutcomeTypeID { get; set; }
        public Nullable<System.DateTime> TargetDate { get; set; }
        public string CaseWorkerFirstName { get; set; }
        public string CaseWorkerLastName { get; set; }
    }
}
