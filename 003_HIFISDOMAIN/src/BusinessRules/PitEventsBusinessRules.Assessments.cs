using System.Collections.Generic;
using System.IO;
using System.Linq;
using CsvHelper;
using HIFIS.ENUMS.CommonClasses;
using NHIS.Models.Export;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Creates the CSV of the VI assessments of one kind (individual, family or youth): one row per assessment,
        /// its survey, shelter, date, consent, pregnancy and score, then one column per question with its answer.
        /// </summary>
        /// <param name="path">Path of the CSV file</param>
        /// <param name="assessments">The VI assessments of the event</param>
        /// <param name="assessmentType">The kind of assessment the file holds (SPDATTypes.Individual, Family or Youth)</param>
        private void CreateAssessmentCsv(string path, List<PiTSPDATIntake> assessments, SPDATTypes assessmentType)
        {
            // Maps the requested kind to the stored VI type codes. Any kind other than Family or
            // Youth, including Individual, falls to the single-adult codes.
            List<int> types;
            switch (assessmentType)
            {
                case SPDATTypes.Family:
                    types = new List<int> { (int)SPDATTypes.spdat_vi_f, (int)SPDATTypes.spdat_vi_f2, (int)SPDATTypes.spdat_vi_family_v3 };
                    break;
                case SPDATTypes.Youth:
                    types = new List<int> { (int)SPDATTypes.spdat_vi_tay, (int)SPDATTypes.spdat_vi_youth_v2 };
                    break;
                default:
                    types = new List<int> { (int)SPDATTypes.spdat_vi, (int)SPDATTypes.spdat_vi2, (int)SPDATTypes.spdat_vi_singleAdult_v3 };
                    break;
            }

            // Assessments with no type are left out of every file.
            List<PiTSPDATIntake> selected = assessments.Where(a => a.AssessmentType.HasValue && types.Contains(a.AssessmentType.Value)).ToList();
            // The question columns are the union of question numbers across the selected
            // assessments, sorted as strings, so "10" comes before "2". Headers and rows both walk
            // this list, which keeps every answer under its column.
            List<string> questionNumbers = selected.SelectMany(a => a.QuestionAnswers).Select(qa => qa.qnumber)
                .Where(q => q != null).Distinct().OrderBy(q => q).ToList();

            using (var writer = new StreamWriter(path, false, encodingType))
            using (var csv = new CsvWriter(writer))
            {
                // write file headers
                csv.Configuration.HasHeaderRecord = false;
                foreach (string header in new[] { "siteid", "surveynum", "clientid", "shelternam", "assessdate", "consent", "pregnant", "score" })
                    csv.WriteField(header);
                foreach (string qnumber in questionNumbers)
                    csv.WriteField(qnumber);
                csv.NextRecord();

                foreach (PiTSPDATIntake assessment in selected)
                {
                    csv.WriteField(assessment.siteid ?? "");
                    csv.WriteField("\u00A0" + (assessment.surveynum ?? "").PadLeft(4, '0'));
                    csv.WriteField(assessment.clientid ?? "");
                    csv.WriteField(assessment.shelternam ?? "");
                    csv.WriteField(assessment.AssessmentDate.HasValue ? assessment.AssessmentDate.Value.ToString("yyyy-MM-dd") : "");
                    csv.WriteField(assessment.consent ?? "");
                    csv.WriteField(assessment.pregnant ?? "");
                    csv.WriteField(assessment.Score.HasValue ? assessment.Score.Value.ToString() : "");
                    foreach (string qnumber in questionNumbers)
                        csv.WriteField(assessment.QuestionAnswers.Where(qa => qa.qnumber == qnumber).Select(qa => qa.answer).FirstOrDefault() ?? "");
                    csv.NextRecord();
                }
            }
        }
    }
}
