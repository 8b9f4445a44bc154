// Stand-in for NHIS.Models.Export: the Point-in-Time (PiT) count export format that HIFIS's PitEventsBusinessRules and PitEventMapper build
// (core, COH, local questions, VI-SPDAT, lookups, multi-select links), write to the PiT CSV files and, as PiTExportHPS, serialize (XmlSerializer) for NHIS (the real library is not served).
// The lower-case property names are the CSV column names; the export writes the properties marked [CsvWritable] (PiTCore, PiTCOH) or all properties (the Flat classes, PitLocalAnswers, PitLocalQuestions).
// Coded answers are lookup LegacyIDs (int?); the Flat classes hold the looked-up text.
using System;
using System.Collections.Generic;

namespace NHIS.Models.Export
{
    /// <summary>Marks a property that is a column of the PiT CSV file.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CsvWritableAttribute : Attribute
    {
    }

    /// <summary>The answers of one survey (or family member) to the core PiT questions, as lookup codes.</summary>
    public class PiTCore
    {
        [CsvWritable] public string siteid { get; set; }
        [CsvWritable] public string surveynum { get; set; }
        [CsvWritable] public string famheadnum { get; set; }
        [CsvWritable] public string locatmacro { get; set; }
        [CsvWritable] public string locatmicro { get; set; }
        [CsvWritable] public string datsurv { get; set; }
        [CsvWritable] public string timsurv { get; set; }
        [CsvWritable] public string uniqueid { get; set; }
        [CsvWritable] public int? fk_lkptrel { get; set; }
        [CsvWritable] public int? qccccwhr { get; set; }
        [CsvWritable] public int? qccccynd { get; set; }
        [CsvWritable] public string qccunsure { get; set; }
        [CsvWritable] public int? q01aptand { get; set; }
        [CsvWritable] public int? q02aptynd { get; set; }
        [CsvWritable] public int? q03aptadd { get; set; }
        [CsvWritable] public int? q03aage { get; set; }
        [CsvWritable] public int? q04aptadd { get; set; }
        [CsvWritable] public int? q04adays { get; set; }
        [CsvWritable] public int? q05aage { get; set; }
        [CsvWritable] public int? q06aptref { get; set; }
        [CsvWritable] public int? q06bptadd { get; set; }
        [CsvWritable] public int? q06bdays { get; set; }
        [CsvWritable] public int? q07aptbic { get; set; }
        [CsvWritable] public int? q07adays { get; set; }
        [CsvWritable] public int? q07bptadd { get; set; }
        [CsvWritable] public int? q07bptctr { get; set; }
        [CsvWritable] public int? q07bptpts { get; set; }
        [CsvWritable] public int? q07bptcit { get; set; }
        [CsvWritable] public int? q08aptabo { get; set; }
        [CsvWritable] public int? q08bptynd { get; set; }
        [CsvWritable] public int? q09aptvet { get; set; }
        [CsvWritable] public int? q10aptynd { get; set; }
        [CsvWritable] public int? q11aptynd { get; set; }
        [CsvWritable] public int? q11bptynd { get; set; }
        [CsvWritable] public int? q11cptynd { get; set; }
        [CsvWritable] public int? q11dptynd { get; set; }
        [CsvWritable] public int? q11eptynd { get; set; }
        [CsvWritable] public int? q12aptgns { get; set; }
        [CsvWritable] public string q12agndoth { get; set; }
        [CsvWritable] public int? q13aptsor { get; set; }
        [CsvWritable] public string q13asxooth { get; set; }
        [CsvWritable] public int? q14aptadd { get; set; }
        [CsvWritable] public int? q14bptynd { get; set; }
        [CsvWritable] public int? q14cptadd { get; set; }
        [CsvWritable] public int? q14cdays { get; set; }
        [CsvWritable] public int? q15aptynd { get; set; }
        /// <summary>Carries the event (questionnaire) ID while the list is built; cleared before the CSV is written.</summary>
        [CsvWritable] public int? comment9 { get; set; }
    }

    /// <summary>PiTCore with the lookup codes replaced by their text.</summary>
    public class PiTCoreFlat
    {
        public string siteid { get; set; }
        public string surveynum { get; set; }
        public string famheadnum { get; set; }
        public string locatmacro { get; set; }
        public string locatmicro { get; set; }
        public string datsurv { get; set; }
        public string timsurv { get; set; }
        public string uniqueid { get; set; }
        public string familyrel { get; set; }
        public string c0tonight { get; set; }
        public string c1haveplc { get; set; }
        public string qccunsure { get; set; }
        public string q01anight { get; set; }
        public string q02afamily { get; set; }
        public string q03aansage { get; set; }
        public int? q03aageyrs { get; set; }
        public string q04aanscum { get; set; }
        public int? q04acmdays { get; set; }
        public string q05aanshaa { get; set; }
        public int? q05ahlsage { get; set; }
        public string q06aimmref { get; set; }
        public string q06bansir { get; set; }
        public int? q06birdays { get; set; }
        public string q07abchere { get; set; }
        public int? q07abcdays { get; set; }
        public string q07bansco { get; set; }
        public string q07bccntry { get; set; }
        public string q07bcprvtr { get; set; }
        public string q07bccommt { get; set; }
        public string q08aindgns { get; set; }
        public string q08banseth { get; set; }
        public string q09avetern { get; set; }
        public string q10afoster { get; set; }
        public string q11aillnes { get; set; }
        public string q11bphysds { get; set; }
        public string q11ccogntv { get; set; }
        public string q11dbrain { get; set; }
        public string q11emental { get; set; }
        public string q11fsubstc { get; set; }
        public string q12agender { get; set; }
        public string q12agndoth { get; set; }
        public string q13asexorn { get; set; }
        public string q13asxooth { get; set; }
        public string q14aanshls { get; set; }
        public string q14bevict { get; set; }
        public string q14canshlh { get; set; }
        public int? q14chldays { get; set; }
        public string q15aincome { get; set; }
    }

    /// <summary>The answers of one survey to the community (COH) PiT questions, as lookup codes.</summary>
    public class PiTCOH
    {
        [CsvWritable] public string siteid { get; set; }
        [CsvWritable] public string surveynum { get; set; }
        [CsvWritable] public int? q01bptadd { get; set; }
        [CsvWritable] public int? q04cptadd { get; set; }
        [CsvWritable] public int? q04cepisod { get; set; }
        [CsvWritable] public int? q06cptctz { get; set; }
        [CsvWritable] public string q06cctzshp { get; set; }
        [CsvWritable] public int? q07cptrtc { get; set; }
        [CsvWritable] public string q07creason { get; set; }
        [CsvWritable] public int? q08cptadd { get; set; }
        [CsvWritable] public int? q08ccomnty { get; set; }
        [CsvWritable] public int? q10bptadd { get; set; }
        [CsvWritable] public int? q10bdays { get; set; }
        [CsvWritable] public int? q10cptynd { get; set; }
        [CsvWritable] public int? c01aptedu { get; set; }
        [CsvWritable] public int? c02aemrgcy { get; set; }
        [CsvWritable] public int? c02bhsptm { get; set; }
        [CsvWritable] public int? c02chspday { get; set; }
        [CsvWritable] public int? c02dpolice { get; set; }
        [CsvWritable] public int? c02epsntm { get; set; }
        [CsvWritable] public int? c02fpsnday { get; set; }
        [CsvWritable] public int? c03aptynd { get; set; }
        [CsvWritable] public int? c04aptynd { get; set; }
        [CsvWritable] public int? c05aptlng { get; set; }
        [CsvWritable] public string c05alngoth { get; set; }
        [CsvWritable] public int? c06aptynd { get; set; }
        /// <summary>The event (questionnaire) the survey belongs to; not a CSV column.</summary>
        public int EventID { get; set; }
    }

    /// <summary>PiTCOH with the lookup codes replaced by their text.</summary>
    public class PiTCOHFlat
    {
        public string siteid { get; set; }
        public string surveynum { get; set; }
        public string q01bansnst { get; set; }
        public string q04banseps { get; set; }
        public int? q04bepisod { get; set; }
        public string q06cctzshp { get; set; }
        public string q06cctzoth { get; set; }
        public string q07cwhyher { get; set; }
        public string q07crtcoth { get; set; }
        public string q08cansabc { get; set; }
        public string q08cabcomn { get; set; }
        public string q10bansfst { get; set; }
        public int? q10bfcdays { get; set; }
        public string q10ccpshlp { get; set; }
        public string c01aeducat { get; set; }
        public int? c02aemrgcy { get; set; }
        public int? c02bhsptm { get; set; }
        public int? c02chspday { get; set; }
        public int? c02dpolice { get; set; }
        public int? c02epsntm { get; set; }
        public int? c02fpsnday { get; set; }
        public string c03apermhg { get; set; }
        public string c04aobstcl { get; set; }
        public string c05alang { get; set; }
        public string c05alngoth { get; set; }
        public string c06asvcnds { get; set; }
    }

    /// <summary>A lookup value used by the PiT answers (LegacyID is the code the answers carry).</summary>
    public class PiTLookup
    {
        public int ID { get; set; }
        public int? LegacyID { get; set; }
        public int? RollupID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public string GUID { get; set; }
        public string Subset { get; set; }
    }

    /// <summary>The multi-select answers of one survey.</summary>
    public class SurveyMultiSelectAnswer
    {
        public SurveyMultiSelectAnswer()
        {
            SelectedValues = new List<int?>();
        }

        public int? SurveyNo { get; set; }
        public List<int?> SelectedValues { get; set; }
    }

    /// <summary>A local (community-defined) question of the event.</summary>
    public class PitLocalQuestions
    {
        public string siteid { get; set; }
        public string datpit { get; set; }
        public string qnumber { get; set; }
        public string qtype { get; set; }
        public string qlabel { get; set; }
        public List<string> qoptions { get; set; }
    }

    /// <summary>An answer to a local question (or to a VI-SPDAT question); every column is text.</summary>
    public class PitLocalAnswers
    {
        public string surveynum { get; set; }
        public string qnumber { get; set; }
        public string answer { get; set; }
    }

    /// <summary>A VI-SPDAT assessment taken during the event.</summary>
    public class PiTSPDATIntake
    {
        public PiTSPDATIntake()
        {
            QuestionAnswers = new List<PitLocalAnswers>();
        }

        public string siteid { get; set; }
        public string surveynum { get; set; }
        public string clientid { get; set; }
        public string shelternam { get; set; }
        public int? AssessmentType { get; set; }
        public DateTime? AssessmentDate { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string consent { get; set; }
        public string pregnant { get; set; }
        public int? Score { get; set; }
        public List<PitLocalAnswers> QuestionAnswers { get; set; }
        public int EventID { get; set; }
    }

    /// <summary>A VI-SPDAT question.</summary>
    public class PiTSPDATQuestion
    {
        public string siteid { get; set; }
        public string qnumber { get; set; }
        public string qdomain { get; set; }
        public string qtype { get; set; }
        public string observe { get; set; }
        public string qshorte { get; set; }
        public string qshortf { get; set; }
        public string qlonge { get; set; }
        public string qlongf { get; set; }
    }

    /// <summary>The event (community and date of the count).</summary>
    public class PiTEvent
    {
        public string siteid { get; set; }
        public string community { get; set; }
        public string datpit { get; set; }
    }

    /// <summary>The PiT export sent to NHIS for the HPS.</summary>
    public class PiTExportHPS
    {
        public int EventID { get; set; }
        public string EventCity { get; set; }
        public string SiteID { get; set; }
        public List<PiTEvent> EventList { get; set; }
        public List<Organization> OrgList { get; set; }
        public List<PiTLookup> LookupList { get; set; }
        public List<SurveyMultiSelectAnswer> LinkMultiList { get; set; }
        public List<PiTCore> CoreList { get; set; }
        public List<PiTCoreFlat> CoreFlatList { get; set; }
        public List<PiTCOH> CohList { get; set; }
        public List<PiTCOHFlat> CohFlatList { get; set; }
    }
}
