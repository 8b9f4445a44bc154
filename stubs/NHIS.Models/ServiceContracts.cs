// Stand-in for NHIS.Models: the data contracts that cross WCF in the NHIS service's INHIS contract (HIFIS.DOMAIN.NHISService) and in HIFIS's IPitEventService / IHifisReportService:
// PITMarketQuestion (the shared PiT question market), PITEventRegistrationContract (a PiT event registered with NHIS), ResourceContract and ReportContract (the report library), and the PiT question types (the real library is not served).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NHIS.Models
{
    /// <summary>A PiT question offered on the NHIS question market.</summary>
    [DataContract]
    public class PITMarketQuestion
    {
        [DataMember] public Guid Guid { get; set; }
        [DataMember] public string QlabelE { get; set; }
        [DataMember] public string QlabelF { get; set; }
        /// <summary>"Yes / No", "Numeric", "Text", "Date", "Picklist - One Choice" or "Picklist - Multiple Choice".</summary>
        [DataMember] public string QType { get; set; }
        /// <summary>The pick-list values in English, separated by '~'.</summary>
        [DataMember] public string ListEng { get; set; }
        /// <summary>The pick-list values in French, separated by '~'.</summary>
        [DataMember] public string ListFr { get; set; }
    }

    /// <summary>The type of a PiT question, as HIFIS stores it in QuestionTypeID.</summary>
    public enum PiTQuestionDropDown
    {
        Yes_No = 2,
        Numeric = 3,
        Text = 4,
        Date = 5,
        PickList1 = 6,
        PickListGT2 = 7
    }

    /// <summary>A PiT event (questionnaire) as registered with NHIS.</summary>
    [DataContract]
    public class PITEventRegistrationContract
    {
        [DataMember] public Guid Guid { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ActivationCode { get; set; }
        [DataMember] public string ExportID { get; set; }
        [DataMember] public string Status { get; set; }
        [DataMember] public string Template { get; set; }
        [DataMember] public DateTime? Start { get; set; }
        [DataMember] public DateTime? End { get; set; }
        [DataMember] public DateTime? RegistrationDateTime { get; set; }
        [DataMember] public int? CityID { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public int? ProvinceID { get; set; }
        [DataMember] public string Province { get; set; }
        [DataMember] public string ContactName { get; set; }
        [DataMember] public string ContactEmail { get; set; }
        [DataMember] public string DPAContact { get; set; }
        [DataMember] public string DPAEmail { get; set; }
        [DataMember] public bool? Mobile { get; set; }
    }

    /// <summary>A resource of the NHIS library (ResourceType "R" is a report) with its published versions.</summary>
    [DataContract]
    public class ResourceContract
    {
        public ResourceContract()
        {
            Reports = new List<ReportContract>();
        }

        [DataMember] public int ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int Number { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string ForcedUpdateYN { get; set; }
        /// <summary>1: HIFIS reports, 2: user reports.</summary>
        [DataMember] public int Stratum { get; set; }
        [DataMember] public string ResourceType { get; set; }
        [DataMember] public DateTime CreatedDate { get; set; }
        [DataMember] public List<ReportContract> Reports { get; set; }
    }

    /// <summary>One published version of a report resource.</summary>
    [DataContract]
    public class ReportContract
    {
        [DataMember] public int ReportID { get; set; }
        [DataMember] public int ResourceID { get; set; }
        [DataMember] public Guid GUID { get; set; }
        [DataMember] public int DBVersion { get; set; }
        [DataMember] public int VersionNumber { get; set; }
        [DataMember] public string ReleaseNotes { get; set; }
        [DataMember] public string ActiveYN { get; set; }
        [DataMember] public DateTime CreatedDate { get; set; }
        [DataMember] public int DownloadCount { get; set; }
    }
}
