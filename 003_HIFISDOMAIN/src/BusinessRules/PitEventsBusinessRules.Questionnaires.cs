/*
 * Loads point-in-time questionnaires for the caller's current cluster and moves point-in-time
 * templates between a remote service, XML files and memory. The questionnaire lookups count the
 * active ("Y") questionnaires whose organization belongs to the current cluster, and return a
 * result only when exactly one exists. Entities become contract objects through PitEventMapper.
 * Template export serializes a template fetched by ID into a file that must resolve inside the Pit
 * Exports folder under the application base directory. Template loading prefers a fresh download,
 * saves it to that folder, and falls back to the saved copy when the download or parse fails.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using NHIS.Models.Export;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using File = System.IO.File;
using System.Xml.Serialization;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        private DATA.Repositories.DataRepository<HIFIS_PiTQuestionnaires> drPitQuestionnaires;
        private DATA.Repositories.DataRepository<HIFIS_PiTTemplates> drPitTemplates;
        private DATA.Repositories.DataRepository<HIFIS_PiTQuestions> drPitQuestions;
        private DATA.Repositories.DataRepository<HIFIS_PiTQuestionAffectedQuestion> drPitQuestionAffectedQuestions;
        private DATA.Repositories.DataRepository<HIFIS_PiTQuestionDropDown> drPitDropdowns;
        private DATA.Repositories.DataRepository<HIFIS_PiTDropDownAffectedQuestions> drPitDropDownAffectedQuestions;
        private DATA.Repositories.DataRepository<HIFIS_PiTSurvey> drPitSurveys;
        private DATA.Repositories.DataRepository<HIFIS_PiTShifts> drPitShifts;
        private DATA.Repositories.DataRepository<HIFIS_PiTQuestionsAnswers> drPitQuestionAnswers;
        private DATA.Repositories.DataRepository<HIFIS_CountryTypes> drCountries;
        private DATA.Repositories.DataRepository<HIFIS_ProvinceTypes> drProvinces;
        private DATA.Repositories.DataRepository<HIFIS_CityTypes> drCities;
        private DATA.Repositories.DataRepository<HIFIS_PiTMuliSelectAnswers> drMultiSelectAnswer;
        private DATA.Repositories.DataRepository<HIFIS_PiTFamilyMemberAnswers> drFamilyMemberAnswer;
        private DATA.Repositories.DataRepository<HIFIS_UserProfiles> drUserProfiles;
        private DATA.Repositories.DataRepository<HIFIS_DigitalContacts> drContacts;
        private DATA.Repositories.DataRepository<HIFIS_People> drPeople;
        private DATA.Repositories.DataRepository<HIFIS_PiTFamilyMemberTypes> drFamilyTypes;
        private DATA.Repositories.DataRepository<HIFIS_IntakeAssessmentSummary> drIntakeAssessmentSummary;
        private DATA.Repositories.DataRepository<HIFIS_SPDAT_Intake> drSPDATIntake;
        private DATA.Repositories.DataRepository<HIFIS_SPDAT_AssessmentQuestions> drSPDATQuestions;
        private DATA.Repositories.DataRepository<HIFIS_Organizations> drOrganizations;
        private DATA.Repositories.DataRepository<HIFIS_ServiceProviderTypes> drServiceProviderTypes;

        private DATA.Repositories.DataRepository<HIFIS_PiTGenderTypes> drGenderTypes;
        private DATA.Repositories.DataRepository<EXPORT_Organizations> drExportOrganizations;

        private ErrorsBusinessRules errorsBusinessRules;

        /// <summary>
        /// Same folder that the methods below rebuild locally from the application base directory.
        /// </summary>
        private string EXPORT_FOLDER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"reports\temp\Pit Exports");
        private string siteID;

        private List<PiTLookup> PiTLookups;
        private List<PiTLookup> CountryTypes;
        private List<PiTLookup> ProvinceTypes;
        private List<PiTLookup> CityTypes;
        private List<PiTCore> CoreList;
        private List<PiTCoreFlat> CoreFlatList;
        private List<PiTCOH> COHList;
        private List<PiTCOHFlat> COHFlatList;
        private List<PitLocalAnswers> LocalAnswersList;
        private List<PitLocalQuestions> LocalQuestionsList;
        private List<PiTSPDATIntake> VIAssessmentList;
        private List<PiTSPDATQuestion> SPDATQuestions;
        private List<QuestionMultiSelectLookups> QuestionMultiLookups;
        private List<SurveyMultiSelectAnswer> SurveyMultiSelectAnswers;
        /// <summary>
        /// Code page 1252 is the Windows Western European encoding. It is fixed once for the
        /// lifetime of this instance.
        /// </summary>
        private System.Text.Encoding encodingType = System.Text.Encoding.GetEncoding(1252);

        /// <summary>
        /// Every repository and the errors rules object are built on the same unit of work that is
        /// handed to the base class, so they all read and write through one shared context.
        /// </summary>
        internal PitEventsBusinessRules(DATA.UnitsOfWork.UnitOfWork UnitOfWork) : base(UnitOfWork)
        {

            drPitQuestionnaires = new DATA.Repositories.DataRepository<HIFIS_PiTQuestionnaires>(UnitOfWork);
            drPitTemplates = new DATA.Repositories.DataRepository<HIFIS_PiTTemplates>(UnitOfWork);
            drPitQuestions = new DATA.Repositories.DataRepository<HIFIS_PiTQuestions>(UnitOfWork);
            drPitQuestionAffectedQuestions = new DATA.Repositories.DataRepository<HIFIS_PiTQuestionAffectedQuestion>(UnitOfWork);
            drPitDropdowns = new DATA.Repositories.DataRepository<HIFIS_PiTQuestionDropDown>(UnitOfWork);
            drPitDropDownAffectedQuestions = new DATA.Repositories.DataRepository<HIFIS_PiTDropDownAffectedQuestions>(UnitOfWork);
            drPitSurveys = new DATA.Repositories.DataRepository<HIFIS_PiTSurvey>(UnitOfWork);
            drPitQuestionAnswers = new DATA.Repositories.DataRepository<HIFIS_PiTQuestionsAnswers>(UnitOfWork);
            drPitShifts = new DATA.Repositories.DataRepository<HIFIS_PiTShifts>(UnitOfWork);
            drCountries = new DATA.Repositories.DataRepository<HIFIS_CountryTypes>(UnitOfWork);
            drProvinces = new DATA.Repositories.DataRepository<HIFIS_ProvinceTypes>(UnitOfWork);
            drCities = new DATA.Repositories.DataRepository<HIFIS_CityTypes>(UnitOfWork);
            drMultiSelectAnswer = new DATA.Repositories.DataRepository<HIFIS_PiTMuliSelectAnswers>(UnitOfWork);
            drFamilyMemberAnswer = new DATA.Repositories.DataRepository<HIFIS_PiTFamilyMemberAnswers>(UnitOfWork);
            drUserProfiles = new DATA.Repositories.DataRepository<HIFIS_UserProfiles>(UnitOfWork);
            drContacts = new DATA.Repositories.DataRepository<HIFIS_DigitalContacts>(UnitOfWork);
            drPeople = new DATA.Repositories.DataRepository<HIFIS_People>(UnitOfWork);
            drFamilyTypes = new DATA.Repositories.DataRepository<HIFIS_PiTFamilyMemberTypes>(UnitOfWork);
            drIntakeAssessmentSummary = new DATA.Repositories.DataRepository<HIFIS_IntakeAssessmentSummary>(UnitOfWork);
            drSPDATIntake = new DATA.Repositories.DataRepository<HIFIS_SPDAT_Intake>(UnitOfWork);
            drSPDATQuestions = new DATA.Repositories.DataRepository<HIFIS_SPDAT_AssessmentQuestions>(UnitOfWork);
            drOrganizations = new DATA.Repositories.DataRepository<HIFIS_Organizations>(UnitOfWork);
            drServiceProviderTypes = new DATA.Repositories.DataRepository<HIFIS_ServiceProviderTypes>(UnitOfWork);

            drGenderTypes = new DATA.Repositories.DataRepository<HIFIS_PiTGenderTypes>(UnitOfWork);
            drExportOrganizations = new DATA.Repositories.DataRepository<EXPORT_Organizations>(UnitOfWork);

            errorsBusinessRules = new ErrorsBusinessRules(UnitOfWork);

        }

        internal bool HasOneActiveQuestionnaire(Authentication authentication)
        {

            // Counts across the whole cluster, not only the caller's organization. With zero
            // active questionnaires, or two or more, the result is false.
            var count = drPitQuestionnaires.Get(pq => (pq.ActiveYN == "Y") && (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)).Count();

            if (count == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Runs the cluster-scoped active query up to twice: once to count and once to fetch. This
        /// makes "exactly one active" a precondition for any non-null result.
        /// </summary>
        internal PitQuestionnaire GetActiveQuestionnaire(bool includeQuestions, Authentication authentication)
        {
            //First see if there is "only 1"?
            int count = drPitQuestionnaires.Get(pq => (pq.ActiveYN == "Y") && (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)).Count();

            if (count == 1)
            {
                // includeQuestions chooses the full mapping (ToWCF) or the reduced one
                // (ToWCFMini). Both are called with false as their last argument.
                if (includeQuestions)
                    return PitEventMapper.ToWCF(drPitQuestionnaires.Get(pq => (pq.ActiveYN == "Y") && (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)).FirstOrDefault(), authentication, false);
                else
                    return PitEventMapper.ToWCFMini(drPitQuestionnaires.Get(pq => (pq.ActiveYN == "Y") && (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)).FirstOrDefault(), authentication, false);
            }
            else
                return null;
        }
        
        /// <summary>
        /// Returns null when the cluster has no active questionnaire or more than one. Only when
        /// the count is exactly 1 is the second query dereferenced.
        /// </summary>
        internal int? GetActiveQuestionnaireID(Authentication authentication)
        {
            int count = drPitQuestionnaires.Get(pq => (pq.ActiveYN == "Y") && (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)).Count();

            if (count == 1)
                return drPitQuestionnaires.Get(pq => (pq.ActiveYN == "Y") && (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)).FirstOrDefault().PiTQuestionnaireID;
            else
                return null;
        }

        /// <summary>
        /// Looks up by ID alone, with no active or cluster filter, so any questionnaire can be
        /// read. If the ID does not exist, FirstOrDefault yields null and that null goes straight
        /// to the mapper.
        /// </summary>
        internal PitQuestionnaire GetPitQuestionnaire(int pitQuestionnaireID, Authentication authentication, bool InclueInactiveQuestions)
        {

            return (PitEventMapper.ToWCF(drPitQuestionnaires.Get(pq => (pq.PiTQuestionnaireID == pitQuestionnaireID)).FirstOrDefault(), authentication, InclueInactiveQuestions));
        }

        internal List<PitQuestionnaire> GetPitQuestionnairesList(Authentication authentication, bool IncludeInactive)
        {
            // IncludeInactive only drops the ActiveYN test; the cluster filter always applies.
            // AsEnumerable makes the mapper run in memory on each fetched row, with true as its
            // last argument.
            return (
                from q in (IncludeInactive ? drPitQuestionnaires.Get(pq => (pq.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID)) : drPitQuestionnaires.Get(p => (p.ActiveYN == "Y") && (p.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID))).AsEnumerable()
                select PitEventMapper.ToWCFMini(q, authentication, true)).ToList();

        }

        /// <summary>
        /// Returns a result object rather than throwing. It reports Failed for a path outside the
        /// export folder or for any error while building or writing the file.
        /// </summary>
        internal WCFValidationResult GeneratePitTemplateXMLFile(Int16 PitTemplateID, string filename,
            Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult(false);
            // GetFullPath resolves "..", so the containment check below compares real locations
            // rather than raw text.
            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"reports\temp\Pit Exports"));
            string path = Path.GetFullPath(Path.Combine(folder, filename ?? string.Empty));

            // The folder is trimmed and then given exactly one trailing separator, so a sibling
            // such as "Pit Exports2" cannot pass as a prefix. A filename of "..\x.xml" resolves
            // outside the folder and fails. A null filename resolves to the folder itself, which
            // lacks the separator suffix, so it fails too. The comparison ignores case.
            if (!path.StartsWith(folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                retVal.ValidationResultCode = ValidationResultCode.Failed;
                retVal.Result = "Failed to create file: " + path + ". Reason: the file must be located in the Pit Exports folder.";
                return retVal;
            }

            try
            {
                PitTemplate template = GetPitTemplate(PitTemplateID,authentication, false, true);
                var xmlserializer = new XmlSerializer(typeof(PitTemplate));
                // Creates the folder if needed. It has no effect if the folder already exists.
                Directory.CreateDirectory(folder);
                // File.Create overwrites any existing file of the same name.
                using (FileStream writer = File.Create(path))
                {
                    xmlserializer.Serialize(writer, template);
                }

                retVal.ValidationResultCode = ValidationResultCode.SuccessfullyCompleted;
                retVal.Result = "Successfuly created file: " + path;

            }
            catch (Exception e)
            {
                retVal.ValidationResultCode = ValidationResultCode.Failed;
                retVal.Result = "Failed to create file: " + path + ". Reason: " + e.Message;
            }

            return retVal;
        }

        /// <summary>
        ///  This function first attempts to download the template file from the central service. If the download
        ///  succeeds, the local template file is replaced with it. If the download fails, the template file stored
        ///  locally in the Pit Exports folder is used instead.
        /// </summary>
        /// <returns></returns>
        internal PitTemplate GetCurrentTemplate(Authentication authentication)
        {
            // Stays null unless a downloaded or saved template deserializes. The two null checks
            // below rely on this.
            PitTemplate template = null;
            var xmlserializer = new XmlSerializer(typeof(PitTemplate));
            string filename = "PIT Template.xml";
            // The local path is built before the download call. Even if the service changes
            // filename through the ref parameter, the file is still saved and read under "PIT
            // Template.xml".
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"reports\temp\Pit Exports", filename);

            // First attempt to download the file. If successful, replace the template file
            // in HIFIS.

            try
            {
                Stream savedFile;
                MemoryStream memFile;
                using (var client = new HIFIS.DOMAIN.NHISService.NHISClient())
                {
                    // filename is passed by ref and may be rewritten by the service. The stream
                    // comes back through the out parameter.
                    client.DownloadFile(ref filename, out savedFile);
                }

                memFile = new MemoryStream();
                // Buffering into memory lets the same bytes be read twice: once to deserialize and
                // once to write to disk.
                savedFile.CopyTo(memFile);

                // CopyTo leaves the position at the end, so it must be rewound or Deserialize
                // would see no data.
                memFile.Seek(0, SeekOrigin.Begin);
                
                // If deserialization throws, control jumps to the outer catch before the file is
                // written. A malformed download therefore never replaces the saved copy.
                template = (PitTemplate) xmlserializer.Deserialize(memFile);
    
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"reports\temp\Pit Exports");
                bool exists = Directory.Exists(folder);

                if (!exists)
                {
                    try
                    {
                        // A failure here is ignored. File.Create then throws into the outer catch,
                        // but template is already set, so the downloaded template is returned
                        // without being saved.
                        Directory.CreateDirectory(folder);
                    }
                    catch (Exception)
                    {
                        // do nothing
                    }
                }

                using (FileStream writer = File.Create(path))
                {
                    // Rewinds again because Deserialize advanced the stream position.
                    memFile.Seek(0, SeekOrigin.Begin);
                    memFile.CopyTo(writer);
                }
            }
            catch (Exception)
            {
                // Do nothing
            }
            

            // Reached when the client, the download or the parse failed. It falls back to the last
            // saved template, if one exists.
            if(template == null)
            {
                if (File.Exists(path))
                {
                    using (FileStream reader = File.OpenRead(path))
                    {
                        // A corrupt saved file makes Deserialize throw here. This read is outside
                        // any try, so the exception reaches the caller.
                        template = (PitTemplate)xmlserializer.Deserialize(reader);
                    }
                }
            }
                
            if(template == null)
            {
                // Thrown only when there was no usable download and no saved file. A caller
                // therefore never receives null.
                throw new Exception("HIFIS was unable to find a PIT template. Verify that HIFIS can communicate with templates.example.");
            }
            
            return template;
        }
    }
}
