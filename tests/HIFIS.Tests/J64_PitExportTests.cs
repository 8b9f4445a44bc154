using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.NHISService;
using Ionic.Zip;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J64: PiT export: the data set, its progress and download, the HPS export file sent to NHIS (PitEventService).</summary>
    public class J64_PitExportTests
    {
        // A new service object for every call, as the host makes them.
        private static PitEventService Service => new PitEventService();

        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void DataSetAndHpsExportAreMade()
        {
            Authentication auth = TestSession.SignIn();
            int questionnaireID = TestPit.ActiveQuestionnaire(auth);
            PitQuestion staying = TestPit.QuestionOf(auth, questionnaireID, TestPit.StayingQuestion);
            PitQuestion age = TestPit.QuestionOf(auth, questionnaireID, TestPit.AgeQuestion);
            Ok(Service.CreatePitSurveyDataEntry(new PitSurvey { PitQuestionnaireID = questionnaireID, SurveyNo = 501, SurveyStatus = "C", Location = "Shelter intake",
                PitScreenedIN = true, SurveyAnswersList = new List<PitQuestionAnswer>
                {
                    new PitQuestionAnswer { QuestionID = age.QuestionID, NumericValue = 52 },
                    new PitQuestionAnswer { QuestionID = staying.QuestionID, SingleDropdownValue = staying.DropdownValues[0].QuestionPickListID }
                } }, auth));

            // the registry-week data set: a zip of CSV files, listed and downloaded by name
            Service.CreatePiTDataSet(questionnaireID, PiTDataSetType.RWD, auth);
            // Building the data set leaves no export progress behind for the questionnaire once
            // the call returns.
            Assert.Null(Service.GetExportProgress(questionnaireID, auth));
            // File names carry the export ID that NHIS registered for the event, looked up by the
            // questionnaire's GUID.
            string exportID = new NHISClient().GetPITEventRegistration(Service.GetPitQuestionnaire(questionnaireID, auth, false).GUID).ExportID;
            // The data-set name puts the date as day-month-year; the HPS file name below uses
            // year-month-day.
            string name = string.Format("PiTExport_{0}_RW_Ottawa_{1:dd-MM-yyyy}.zip", exportID, DateTime.Now);
            Assert.Contains(name, Service.GetExportFileList(questionnaireID, auth));
            HIFIS.CONTRACTS.WCFContracts.DataContracts.File zip = Service.DownloadExportFile(name, auth);
            Assert.Equal("application/zip", zip.MimeType);
            using (ZipFile read = ZipFile.Read(new MemoryStream(zip.ByteArray)))
            {
                Assert.Contains(read.EntryFileNames, e => e.EndsWith(".csv"));
                // survey 501 has no family: its family head number is padded with zeros, as the survey number is
                foreach (string csv in new[] { "PiTCore.csv", "PiTCoreAllInOne.csv" })
                {
                    var rows = new MemoryStream();
                    read[csv].Extract(rows);
                    Assert.Contains("\u00A00501,\u00A00000,", Encoding.GetEncoding(1252).GetString(rows.ToArray()));
                }
            }
            // A name that climbs out with "../" gets null back, not a file.
            Assert.Null(Service.DownloadExportFile("../" + name, auth));

            // the HPS export: prepared as a zip, and sent to NHIS as an encrypted file named after the event's export ID
            WCFValidationResult prepared = Service.PrepareHPSExport(questionnaireID, true, auth);
            Ok(prepared);
            // The prepared result is the zip's name, ending in HPS_Ottawa.zip.
            Assert.EndsWith("HPS_Ottawa.zip", (string)prepared.Result);
            Service.SendHPSExport(questionnaireID, true, auth);
            string sent = string.Format("PiTHPSExport_{0}_Ottawa_{1:yyyy-MM-dd}.xml.gz.h4e", exportID, DateTime.Now);
            Stream content;
            // DownloadFile takes the name by ref; a count above zero shows NHIS holds the sent
            // file.
            Assert.True(new NHISClient().DownloadFile(ref sent, out content) > 0);

            // an event no longer active is sent the same way
            WCFValidationResult past = Service.CreatePitQuestionnaire(TestPit.NewQuestionnaire(auth, false), auth);
            Ok(past);
            // The inactive questionnaire has its own export ID, so its file name differs from the
            // active one's.
            Service.SendHPSExport((int)past.ObjectID, true, auth);
            string pastSent = string.Format("PiTHPSExport_{0}_Ottawa_{1:yyyy-MM-dd}.xml.gz.h4e",
                new NHISClient().GetPITEventRegistration(Service.GetPitQuestionnaire((int)past.ObjectID, auth, false).GUID).ExportID, DateTime.Now);
            Assert.True(new NHISClient().DownloadFile(ref pastSent, out content) > 0);
        }
    }
}
