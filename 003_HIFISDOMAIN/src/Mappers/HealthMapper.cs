/*
 * Maps health issues, medications, dispensing records and medication recurrences between Entity
 * Framework entities and WCF data contracts in both directions. The ToWCF methods follow
 * navigation properties such as organizations, issue types, people, places and medications to fill
 * display names, choosing English or French text through BaseTableMapper.LanguagePicker with the
 * caller's authentication. The ToEF methods copy contract fields onto entities and turn booleans
 * into "Y"/"N" flags. Pill counts on dispensing rows carry a sign, so totals are built by adding
 * the stored values. Most single-record mappers finish by handing shared fields to
 * BaseTableMapper.ToWCF or ToEF.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class HealthMapper
    {
        /// <summary>
        /// Converts an Entity Framework Client to a WCF Client Data Contract Object
        /// </summary>
        /// <param name="ef">Entity Framework Client</param>
        /// <returns>WCF Client Contract</returns>
        public static ClientHealth ToWCF(ClientHealth wcf, HIFIS_Clients ef, Authentication authentication)
        {
            // A caller may pass an existing contract, and the items are appended to it. A null
            // contract is replaced by a new ClientHealth.
            if (wcf == null)
            {
                wcf = new ClientHealth();
            }

            // Health issues are added with the highest HealthIssueID first. For example, IDs 3, 7
            // and 5 are added in the order 7, 5, 3.
            var healthIssues = ef.HIFIS_HealthIssues.OrderByDescending(f => f.HealthIssueID).ToList();
            foreach (var healthIssue in healthIssues)
            {
                wcf.ClientHealthItems.Add(ToWCF(healthIssue, authentication));
            }

            return wcf;
        }

        public static HealthIssue ToWCF(HIFIS_HealthIssues ef, Authentication authentication)
        {
            var wcf = new HealthIssue()
            {
                ClientID = ef.ClientID,
            };

            // The owner organization fields are set only when OwnerOrgID has a value. Otherwise
            // they keep the contract's defaults.
            if (ef.OwnerOrgID.HasValue)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations,authentication);
            }

            wcf.HealthIssueID = ef.HealthIssueID;
            wcf.HealthIssueTypeID = ef.HealthIssueTypeID;
            wcf.DateFrom = ef.DateFrom;
            wcf.DateTo = ef.DateTo;
            wcf.Symptoms = ef.Symptoms;
            wcf.Description = ef.Description;
            wcf.Medication = ef.Medication;
            wcf.Treatment = ef.Treatment;
            // These four flags accept "Y" or "y". Any other value, including null, becomes false.
            wcf.SelfReportedYN = ef.SelfReportedYN == "Y" || ef.SelfReportedYN == "y";
            wcf.SuspectedYN = ef.SuspectedYN == "Y" || ef.SuspectedYN == "y";
            wcf.DiagnosedYN = ef.DiagnosedYN == "Y" || ef.DiagnosedYN == "y";
            wcf.ContagiousYN = ef.ContagiousYN == "Y" || ef.ContagiousYN == "y";
            wcf.HealthIssueTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_HealthIssueTypes.NameE, ef.HIFIS_HealthIssueTypes.NameF, authentication);
            // Editable and Share are read differently from the flags above. Null means true, and
            // only an exact "Y" is true, so a stored "y" gives false here.
            wcf.EditableYN = ef.EditableYN != null ? ef.EditableYN.Equals("Y") : true;
            wcf.ShareYN = ef.ShareYN != null ? ef.ShareYN.Equals("Y") : true;
            // The base fields shared by all tables are copied after the health-specific ones.
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Overwrites the fields of the given entity in place and returns that same instance.
        /// </summary>
        public static HIFIS_HealthIssues ToEF(HIFIS_HealthIssues pef, HealthIssue wcf, Authentication authentication)
        {
            pef.ClientID = wcf.ClientID;
            pef.HealthIssueID = wcf.HealthIssueID;
            pef.HealthIssueTypeID = wcf.HealthIssueTypeID;
            pef.DateFrom = wcf.DateFrom;
            pef.DateTo = wcf.DateTo;
            pef.Symptoms = wcf.Symptoms;
            pef.Description = wcf.Description;
            pef.Medication = wcf.Medication;
            pef.Treatment = wcf.Treatment;
            // Booleans are written back as uppercase flags, so a stored "y" that was read as true
            // is saved as "Y".
            pef.SelfReportedYN = wcf.SelfReportedYN ? "Y" : "N";
            pef.SuspectedYN = wcf.SuspectedYN ? "Y" : "N";
            pef.DiagnosedYN = wcf.DiagnosedYN ? "Y" : "N";
            pef.ContagiousYN = wcf.ContagiousYN ? "Y" : "N";
            pef.Description = wcf.Description;
            // Editable and Share are written only when sharing is enabled. Otherwise the entity
            // keeps whatever values it already had.
            if (authentication.AppSettings.EnableSharing())
            {
                pef.EditableYN = wcf.EditableYN ? "Y" : "N";
                pef.ShareYN = wcf.ShareYN ? "Y" : "N";
            }
            BaseTableMapper.ToEF(pef, wcf, authentication);

            return pef;
        }

        /// <summary>
        /// Updates an existing dispensing row. Unlike the extension overload below, it leaves
        /// DispensingID and DispensingTypeID untouched and copies NumberOfPills without changing
        /// its sign.
        /// </summary>
        public static HIFIS_Dispensing ToEF(Dispensing wcf, HIFIS_Dispensing ef, Authentication authentication)
        {
            ef.DateOfDispensing = wcf.DispensingDate;
            ef.DispensingDoneByID = wcf.OnBehalfOfPersonID;
            ef.NumberOfPills = wcf.NumberOfPills;
            ef.MedicationID = wcf.MedicationID;
            ef.RecurrenceTypeID = wcf.RecurrenceTypeID;

            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        public static HIFIS_Dispensing ToEF(this Dispensing wcf, Authentication authentication)
        {
            HIFIS_Dispensing ef = new HIFIS_Dispensing
            {
                DispensingID = wcf.DispensingID,
                DateOfDispensing = wcf.DispensingDate,
                DispensingDoneByID = wcf.OnBehalfOfPersonID,
                MedicationID = wcf.MedicationID,
                RecurrenceTypeID = wcf.RecurrenceTypeID,
                DispensingTypeID = wcf.DispensingTypeID
            };
            // For dispensing types 1 and 8, the pill count is stored as given. Every other type
            // stores it negated, and null stays null. For example, type 2 with 3 pills is stored
            // as -3.
            if(wcf.DispensingTypeID == 1 || wcf.DispensingTypeID == 8)
            {
                ef.NumberOfPills = wcf.NumberOfPills;
            }
            else
            {
                // The cast is needed because multiplying a short? promotes the result to int?.
                ef.NumberOfPills = wcf.NumberOfPills==null?wcf.NumberOfPills:(short?)(wcf.NumberOfPills * -1);
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// The stored pill count is returned as is, so negative quantities reach the contract as
        /// negative. HIFIS_People and HIFIS_Medications must be loaded, and MedicationID must have
        /// a value, because .Value throws InvalidOperationException on null.
        /// </summary>
        public static Dispensing ToWCF(this HIFIS_Dispensing ef, Authentication authentication)
        {
            var wcf = new Dispensing();

            wcf.DispensingID = ef.DispensingID;
            wcf.DispensingDate = ef.DateOfDispensing;
            wcf.OnBehalfOfPersonID = ef.DispensingDoneByID;
            wcf.OnBehalfOfPersonFullName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName;
            wcf.NumberOfPills = ef.NumberOfPills;
            wcf.MedicationID = ef.MedicationID.Value;
            wcf.MedicationName = ef.HIFIS_Medications.MedicationName;
            wcf.RecurrenceTypeID = ef.RecurrenceTypeID;
            wcf.DispensingTypeID = ef.DispensingTypeID;
            // A dispensing row with no loaded dispensing type gets an empty type name instead of
            // throwing.
            wcf.DispensingTypeName = ef.HIFIS_DispensingTypes != null ? BaseTableMapper.LanguagePicker(ef.HIFIS_DispensingTypes.NameE, ef.HIFIS_DispensingTypes.NameF, authentication) : String.Empty;
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Converts Medication RecurrenceType to MedicationRecurence with dispensing information.
        /// </summary>
        public static MedicationRecurrence ToWCF(HIFIS_Medications_RecurrenceTypes ef, Authentication authentication)
        {
            // Summarizes today's dispensing for one pairing of a medication with a recurrence
            // type.
            var wcf = new MedicationRecurrence()
            {
                DisplayName = BaseTableMapper.LanguagePicker(ef.HIFIS_RecurrenceTypes.NameE, ef.HIFIS_RecurrenceTypes.NameF, authentication),
                Recurrance = ef.RecurrenceTypeID,
            };
            // A row matches only when DateOfDispensing equals DateTime.Now.Date exactly, meaning
            // midnight today with no time part, and it has the same recurrence type.
            var dispensings = ef.HIFIS_Medications.HIFIS_Dispensing.Where(d => d.DateOfDispensing == DateTime.Now.Date && d.RecurrenceTypeID == ef.RecurrenceTypeID).FirstOrDefault();

            if (dispensings != null)
            {
                wcf.WasTakenToday = true;
                // Every matching row is summed, and the first match found above supplies the
                // DispensingID.
                var dispensignsList = ef.HIFIS_Medications.HIFIS_Dispensing.ToList().Where(d => d.DateOfDispensing == DateTime.Now.Date && d.RecurrenceTypeID == ef.RecurrenceTypeID);
                var numberOfPillsTotal = 0;
                foreach (var dispensing in dispensignsList)
                {
                    if (dispensing.RecurrenceTypeID == ef.RecurrenceTypeID)
                    {
                        numberOfPillsTotal = numberOfPillsTotal + dispensing.NumberOfPills.GetValueOrDefault();
                    }
                }
                // The sum is negated because dispensed quantities are stored as negative numbers.
                // For example, rows of -2 and -1 give a total of -3, which is reported as 3 pills
                // taken today.
                wcf.NumberOfPillsTakenToday = (short?)(numberOfPillsTotal * -1);
                wcf.DispensingID = dispensings.DispensingID;

            }
            else
            {
                // When nothing was dispensed today, NumberOfPillsTakenToday and DispensingID are
                // left unset.
                wcf.WasTakenToday = false;
            }
            return wcf;
        }

        /// <summary>
        /// Convert MedicationInformation from EF to WCF
        /// </summary>
        public static MedicationInfoForDispensing ToWCFMedInfo(HIFIS_Medications ef, Authentication authentication)
        {
            // Each recurrence type linked to the medication is mapped through the
            // MedicationRecurrence overload, so every entry carries its own figures for today's
            // dispensing.
            return new MedicationInfoForDispensing()
            {
                Dosage = ef.Dosage,
                MaxNoOfPillsPerDay = ef.MaxNoOfPilsPerDay,
                MedicationID = ef.MedicationID,
                MedicationName = ef.MedicationName,
                Recurrences = ef.HIFIS_Medications_RecurrenceTypes.Select(mrt => ToWCF(mrt, authentication)).ToList()
            };
        }

        /// <summary>
        /// Convert ClientServices,Stays,Medications and its MedicationsRecurrenceTypes
        /// To MedicationDispensingClientInfo
        /// </summary>
        public static MedicationDispensingClientInfo ToWCF(this HIFIS_Client_Services ef, Authentication authentication)
        {
            // Takes the first open stay (one with DateEnd null) for this service, then the bed
            // history row with the highest ID. Both must exist, otherwise the member accesses that
            // follow throw a NullReferenceException.
            var stay = ef.HIFIS_Services.HIFIS_Stays.FirstOrDefault(s => s.ServiceID == ef.ServiceID && s.DateEnd == null);
            var history = stay.HIFIS_StaysRoomBedsHistory.OrderByDescending(h => h.StaysRoomBedsHistoryID).FirstOrDefault();
            // A medication is listed when it has no end date or its end date is not yet past.
            // ToList runs before Select, so each medication is mapped in memory.
            return new MedicationDispensingClientInfo()
            {
                Client = ClientMapper.ToWCF(ef.HIFIS_Clients, authentication),
                BedName = history.HIFIS_Beds.BedName,
                RoomName = history.HIFIS_Rooms.RoomName,
                RoomNo = history.HIFIS_Rooms.RoomNo,
                MedicationList = ef.HIFIS_Clients.HIFIS_Medications.Where(m => m.DateEnd == null || m.DateEnd >= DateTime.Now).ToList().Select(m => ToWCFMedInfo(m, authentication)).ToList()
            };
        }

        /// <summary>
        /// Converts an Entity Framework Medication to a WCF Medication Data Contract Object
        /// </summary>
        /// <param name="ef">Entity Framework Medication</param>
        /// <returns>WCF Medication Contract</returns>
        public static Medication ToWCF(this HIFIS_Medications ef, Authentication authentication)
        {
            // HIFIS_Places and HIFIS_People must be loaded. HealthIssueTypeID is null when the
            // medication has no linked health issue.
            var wcf = new Medication
            {
                ClientID = ef.ClientID,
                Comments = ef.Comments,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                HealthIssueID = ef.HealthIssueID,
                HealthIssueTypeID = ef.HIFIS_HealthIssues?.HealthIssueTypeID,
                MaxNoOfPillsPerDay = ef.MaxNoOfPilsPerDay,
                MedicationID = ef.MedicationID,
                MedicationName = ef.MedicationName,
                MedicationDisposalTypeID = ef.MedicationDisposalTypeID,
                PharmacyID = ef.PharmacyID,
                PrescriberID = ef.PrescriberID,
                RefillDate = ef.RefillDate,
                FulfillmentDate = ef.FulfillmentDate,
                Dosage = ef.Dosage,
                PharmacyName = ef.HIFIS_Places.Name,
                PrescriberName = ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName,
                Recurrence = ef.HIFIS_Medications_RecurrenceTypes == null ? null : ef.HIFIS_Medications_RecurrenceTypes.Select(a => a.RecurrenceTypeID).ToList(),
                EditableYN = ef.EditableYN != null ? ef.EditableYN.Equals("Y") : true,
                ShareYN = ef.ShareYN != null ? ef.ShareYN.Equals("Y") : true
            };
            // The owner organization is filled in the same way as for health issues.
            if (ef.OwnerOrgID.HasValue)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            }
            // PillCount is the signed sum of all dispensing rows. For example, a type 8 row of 30
            // plus two dispensings stored as -2 each gives 26. The cast to short truncates values
            // outside its range in an unchecked context.
            var pillCount = 0;
            foreach (var d in ef.HIFIS_Dispensing)
            {
                if (d.NumberOfPills != null)
                {
                    pillCount = pillCount + d.NumberOfPills.Value;
                }
            }
            wcf.PillCount = (short)pillCount;


            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Fills the supplied entity and returns it.
        /// </summary>
        public static HIFIS_Medications ToEF(ref HIFIS_Medications ef, Medication wcf, Authentication authentication)
        {
            ef.ClientID = wcf.ClientID;
            ef.Comments = wcf.Comments;
            ef.DateEnd = wcf.DateEnd;
            ef.Dosage = wcf.Dosage;
            ef.DateStart = wcf.DateStart;
            ef.HealthIssueID = wcf.HealthIssueID;
            ef.MaxNoOfPilsPerDay = wcf.MaxNoOfPillsPerDay;
            ef.MedicationID = wcf.MedicationID;
            ef.MedicationName = wcf.MedicationName;
            ef.PharmacyID = wcf.PharmacyID;
            ef.PrescriberID = wcf.PrescriberID;
            ef.RefillDate = wcf.RefillDate;
            ef.FulfillmentDate = wcf.FulfillmentDate;
            ef.MedicationDisposalTypeID = wcf.MedicationDisposalTypeID;
            if (authentication.AppSettings.EnableSharing())
            {
                ef.EditableYN = wcf.EditableYN ? "Y" : "N";
                ef.ShareYN = wcf.ShareYN ? "Y" : "N";
            }

            // Recurrence must not be null. Each entry is appended as a new link row and existing
            // rows are never removed, so mapping onto the same entity twice adds duplicate links.
            foreach (var recurrence in wcf.Recurrence)
            {
                ef.HIFIS_Medications_RecurrenceTypes.Add(ToEF(wcf, recurrence, authentication));
            }

            // When a PillCount is supplied, a type 8 dispensing row is added holding that count as
            // a positive number and dated with the current time. The medication contract supplies
            // its base fields.
            if (wcf.PillCount != null)
            {
                var dispensing = new HIFIS_Dispensing
                {
                    DispensingTypeID = 8,
                    DispensingDoneByID = wcf.OnBehalfOfPersonID,
                    NumberOfPills = wcf.PillCount,
                    DateOfDispensing = DateTime.Now
                };

                BaseTableMapper.ToEF(dispensing, wcf, authentication);
                ef.HIFIS_Dispensing.Add(dispensing);
            }
            // The base fields go onto the medication itself after its child rows have been added.
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Builds one link row between a medication and a recurrence type. The MedicationID is
        /// taken from the contract, not from an entity.
        /// </summary>
        public static HIFIS_Medications_RecurrenceTypes ToEF(Medication wcf, short recurrenceTypeID, Authentication authentication)
        {
            var ef = new HIFIS_Medications_RecurrenceTypes
            {
                MedicationID = wcf.MedicationID,
                RecurrenceTypeID = recurrenceTypeID
            };

            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }
    }
}
