/*
 * Manages client medications and their dispensing records through repositories that all share the
 * unit of work passed to the constructor. Read methods filter rows by organization, client,
 * service type 1, open stays or a date window, then turn each entity into a WCF contract with
 * ToWCF. Write methods map the contract to an entity, stage the change and call SaveChanges on the
 * shared unit of work. Exceptions are caught and turned into messages on a WCFValidationResult
 * that starts as false. Dispensing first checks the medication, an active stay and duplicates,
 * then a daily pill limit, and only then adds the record and updates the client's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using HIFIS.DATA.EntityDataModel;

using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;

using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;

using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;

using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// drClientServices, used below, is not declared here, so it is inherited from
    /// HIFISServicesBusinessRules along with UnitOfWork.
    /// </summary>
    internal class MedicationBusinessRules : HIFISServicesBusinessRules
    {
        #region ATTRIBUTES

        private DataRepository<HIFIS_Medications> drMedications;
        private DataRepository<HIFIS_Medications_RecurrenceTypes> drRecurrence;
        private DataRepository<HIFIS_MedicationNameDictionary> drMedicationDictionary;

        private DataRepository<HIFIS_Dispensing> drDispensing;

        // v2.5.1
        private PeopleVitalsBusinessRules pvRules;

        #endregion //ATTRIBUTES

        #region CONSTRUCTOR
        // v2.5.1
        public MedicationBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            // Every repository is built on this.UnitOfWork, so one SaveChanges commits whatever
            // any of them has staged.
            this.drMedications = new DataRepository<HIFIS_Medications>(this.UnitOfWork);
            this.drRecurrence = new DataRepository<HIFIS_Medications_RecurrenceTypes>(this.UnitOfWork);
            this.drMedicationDictionary = new DataRepository<HIFIS_MedicationNameDictionary>(this.UnitOfWork);

            this.drDispensing = new DataRepository<HIFIS_Dispensing>(this.UnitOfWork);
            this.pvRules = new PeopleVitalsBusinessRules(this.UnitOfWork);
        }
        #endregion //CONSTRUCTOR

        #region FUNCTIONS

        #region GET FUNCTIONS

        // v2.5.1
        // v3.1.5.9
        internal List<MedicationDispensingClientInfo> GetListDispensing(int orgID, Authentication authentication, int? clientID = null) //v2.5.1
        {
            // Keeps client services of type 1 in the organization whose service has no end date
            // and has an open stay, and whose client has a medication ending now or later or with
            // no end. A null clientID skips the client filter. Each remaining row becomes one
            // MedicationDispensingClientInfo.
            List<HIFIS_Client_Services> clientserviceslist = this.drClientServices.Get()
                                                         .Where(cs => cs.HIFIS_Services.ServiceTypeID == 1)
                                                         .Where(cs => cs.HIFIS_Services.OrganizationID == orgID)
                                                         .Where(cs => cs.HIFIS_Clients.HIFIS_Medications.Any(m => m.DateEnd >= DateTime.Now || m.DateEnd == null))
                                                         .Where(cs => cs.HIFIS_Services.DateEnd == null)
                                                         .Where(cs => cs.HIFIS_Services.HIFIS_Stays.Any(s => s.DateEnd == null))
                                                         .Where (cs => (clientID == null || cs.ClientID == (int)clientID))
                                                         .ToList();

            // Build a temporary list of MDC
            List<MedicationDispensingClientInfo> MedicationDispensingClientList = clientserviceslist.Select(cs => cs.ToWCF(authentication)).ToList();

            return MedicationDispensingClientList;
        }

        // v2.5.1
        // v3.1.5.3
        internal List<Dispensing> GetDispensingHistory(int orgID, int numOfDays, int clientID, Authentication authentication)
        {
            // A numOfDays of 0 switches the date filter off. For example, numOfDays 7 on the 10th
            // gives midnight of the 3rd, and only records dispensed strictly after that are kept.
            DateTime beforeDate = DateTime.Today.AddDays(-numOfDays);
            List<HIFIS_Dispensing> dispensingList = this.drDispensing
                .Get()
                .Where(d => numOfDays == 0 ? true : d.DateOfDispensing > beforeDate)
                .Where(d => d.HIFIS_Medications.HIFIS_Clients.HIFIS_Client_Services.Any(cs => cs.ClientID == clientID
                                                                                            && cs.HIFIS_Services.OrganizationID == orgID
                                                                                            && cs.HIFIS_Services.ServiceTypeID == 1))
                .ToList();
            return dispensingList.Select(d => d.ToWCF(authentication)).ToList();
        }

        // v2.5.1
        internal List<Dispensing> GetMedicationDispensingHistory(int medicationID, Authentication authentication)
        {
            // Returns every dispensing row of the medication with no organization or client
            // filter.
            List<HIFIS_Dispensing> dispensingList = this.drDispensing.Get()
                        .Where(d => d.MedicationID == medicationID)
                        .ToList();
            return dispensingList.Select(d => d.ToWCF(authentication)).ToList();
        }

        // v2.5.1
        // v3.1.3.9
        internal List<Medication> GetListMedication(int clientID, Authentication authentication) //v3.1.2.6
        {
            // Visible medications are those with no owning organization, those owned by the
            // current organization, and those with ShareYN "Y" or null. AsEnumerable makes ToWCF
            // run in memory after the query.
            List<Medication> MedicationList = this.drMedications.Get(r => r.ClientID == clientID)
                                                .Where(m => (m.OwnerOrgID == null) || (m.OwnerOrgID == authentication.CurrentOrgID) || m.ShareYN.Equals("Y") || m.ShareYN == null)
                                                .AsEnumerable()
                                                .Select(r => r.ToWCF(authentication)) //v3.1.2.6
                                                .ToList();

            return MedicationList;
        }

        // v2.5.1
        // v3.1.5.3
        internal Medication GetMedication(int medicationID, Authentication authentication)
        {
            // Maps the entity found by ID straight to the contract.
            Medication Medication = this.drMedications.GetByID(medicationID).ToWCF(authentication);
            return Medication;
        }

        // v2.5.1
        // v3.0.0.3
        internal WCFValidationResult InsertMedication(Medication wcf, Authentication authentication)
        {
            // TryValidate can record messages in the result, and saving happens only when it
            // returns true.
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref wcfValidationResult))
            {
                try
                {
                    // add new medication               
                    HIFIS_Medications med = new HIFIS_Medications();
                    med = HealthMapper.ToEF(ref med, wcf, authentication);
                    // The current organization becomes the owner no matter what the mapper set.
                    med.OwnerOrgID = authentication.CurrentOrgID;
                    this.drMedications.Add(med);
                    this.UnitOfWork.SaveChanges();

                    // Read after SaveChanges, so it holds the key assigned when the row was saved.
                    wcfValidationResult.ObjectID = med.MedicationID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
                }
            }
            return wcfValidationResult;
        }

        // v2.5.1
        // v3.0.0.3
        internal WCFValidationResult UpdateMedication(Medication wcf, Authentication authentication)
        {
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref wcfValidationResult))
            {
                // Loaded outside the try block, so an exception from this lookup reaches the
                // caller instead of becoming a message.
                HIFIS_Medications med = this.drMedications.GetByID(wcf.MedicationID);
                try
                {
                    HealthMapper.ToEF(ref med, wcf, authentication); // transfer data from WCF to EF object

                    // The current organization takes ownership when the medication had no owner
                    // and is now unshared, or when it is marked not editable. For example, a null
                    // owner with ShareYN true and EditableYN true stays unowned.
                    if ((med.OwnerOrgID == null
                        && wcf.ShareYN == false)
                        || wcf.EditableYN == false)
                    {
                        med.OwnerOrgID = authentication.CurrentOrgID;
                    }

                    // Deletes the stored recurrence rows for this medication, then adds the
                    // collection just mapped onto the entity, so the mapped set replaces the old
                    // one in the same save.
                    this.drRecurrence.RemoveAll(a => a.MedicationID == wcf.MedicationID)
                        .Add(med.HIFIS_Medications_RecurrenceTypes);

                    this.drMedications.Update(med);
                    this.UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
                }
            }
            return wcfValidationResult;
        }

        // v2.5.1
        // v3.0.0.3
        internal WCFValidationResult RemoveMedication(int medicationID, Authentication authentication) //v2.5.1
        {
            HIFIS_Medications med = this.drMedications.GetByID(medicationID);
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            try
            {
                //v3.1.2.17
                this.drDispensing.RemoveAll(a => a.MedicationID == medicationID);
                this.drMedications.Remove(med);
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
            }
            return wcfValidationResult;
        }

        // v2.5.1
        // v3.1.2.9
        internal List<ListItem> GetListMedicationNames(string medicationSearchTerm, int maxListQuantity, Authentication authentication)
        {
            // Both sides are lowered, so matching ignores case. Distinct runs after Take, so
            // repeated names can leave fewer than maxListQuantity items.
            string lowerCaseSearchTerm = medicationSearchTerm.ToLower();
            List<ListItem> drEFMedicationNames = drMedicationDictionary.Get(m => m.MedicationName.ToLower().Contains(lowerCaseSearchTerm))
                                                                    .Select(m => new ListItem() { Label = m.MedicationName, Value = m.MedicationName }).Take(maxListQuantity).Distinct().ToList();
            return drEFMedicationNames;
        }
        #endregion // GET FUNCTIONS

        #region SET FUNCTIONS

        // v2.5.1
        // v3.1.2.15
        internal WCFValidationResult InsertOrUpdateDispensing(Dispensing wcf, Authentication authentication)
        {
            // This local repository hides the field of the same name. It shares the unit of work,
            // so the adds below are saved with the other repositories.
            DataRepository<HIFIS_Dispensing> drDispensing = new DataRepository<HIFIS_Dispensing>(this.UnitOfWork);
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            DateTime dispensingDate = wcf.DispensingDate;
            bool alreadyDispensed = false;
            // Stays 0 when a matching dispensing already exists, because the count is only taken
            // in the not-dispensed branch.
            int totalPills = 0;
            try
            {
                HIFIS_Dispensing Dispensing = new HIFIS_Dispensing();
                // First throws when no medication has this ID. The catch below turns that into a
                // message. The client ID is later passed to UpdateClientState.
                int clientIDoftheGivenMedication = this.drMedications
                    .Get(d => d.MedicationID == wcf.MedicationID)
                    .First().ClientID;
                HIFIS_Medications medications = new HIFIS_Medications();
                // For today's date the medication must have started by now, and the client needs a
                // stay started by now that is open or ends on or after the dispensing date.
                if (dispensingDate.Date == DateTime.Today.Date)
                {
                    medications = this.drMedications.Get(m =>
                    m.HIFIS_Clients.HIFIS_Client_Services.Any(mc => mc.HIFIS_Services.HIFIS_Stays.Any(mcs => (mcs.DateStart <= DateTime.Now) && ((mcs.DateEnd == null) || (dispensingDate <= mcs.DateEnd)))) &&
                     (m.MedicationID == wcf.MedicationID) &&
                     (DateTime.Now >= m.DateStart && dispensingDate.Date <= DateTime.Today.Date)).FirstOrDefault();
                }
                else
                {
                    // For any other date the stay and the medication must have started on or
                    // before the dispensing date. The date must not be after today, so future
                    // dates always find nothing here.
                    medications = this.drMedications.Get(m =>
                    m.HIFIS_Clients.HIFIS_Client_Services.Any(mc => mc.HIFIS_Services.HIFIS_Stays.Any(mcs => (mcs.DateStart <= dispensingDate && mcs.DateEnd == null) || ((mcs.DateStart <= dispensingDate) && (dispensingDate <= mcs.DateEnd)))) &&
                     (m.MedicationID == wcf.MedicationID) &&
                      (dispensingDate >= m.DateStart && dispensingDate <= DateTime.Today.Date)).FirstOrDefault();
                }
                // No match is reported as a future-date error when the date is after today, and
                // otherwise as an invalid stay or medication.
                if (medications == null)
                {
                    if (dispensingDate.Date > DateTime.Now.Date)
                    {
                        wcfValidationResult.ValidationResultCode = ValidationResultCode.Error;
                        wcfValidationResult.ValidationMessages.Add(Labels.FutureDateError);
                    }
                    else
                    {
                        wcfValidationResult.ValidationResultCode = ValidationResultCode.Error;
                        wcfValidationResult.ValidationMessages.Add(Labels.InvalidStayOrMedication);
                    }
                }
                else
                {
                    byte? maxNoOfPilsPerDay = medications.MaxNoOfPilsPerDay;
                    // A duplicate means the same medication, the exact same DateOfDispensing value
                    // and the same recurrence type.
                    HIFIS_Dispensing medicationDispensed = medications.HIFIS_Dispensing
                    .Where(md => (md.MedicationID == wcf.MedicationID) && (md.DateOfDispensing == dispensingDate) && ((short?)md.RecurrenceTypeID == (short?)wcf.RecurrenceTypeID))
                    .FirstOrDefault();
                    if (medicationDispensed != null)
                    {
                        alreadyDispensed = true;
                    }
                    else
                    {
                        alreadyDispensed = false;

                        // Counts only same-day rows whose recurrence type is not 7 and whose
                        // dispensing type is 9. ToList loads the collection first, so the filter
                        // runs in memory.
                        var DrugsDispensedToday = medications.HIFIS_Dispensing.ToList()
                           .Where(md => (md.MedicationID == wcf.MedicationID) && (md.DateOfDispensing == dispensingDate.Date
                           && (int?)md.RecurrenceTypeID != 7 && (int?)md.DispensingTypeID == 9));
                        //v1.0.11
                        int totalPillsize = 0;
                        foreach (var getpilscount in DrugsDispensedToday)
                            totalPillsize = totalPillsize + (getpilscount.NumberOfPills.GetValueOrDefault());
                        // The sign is flipped. For example, stored counts of -2 and -1 sum to -3,
                        // giving totalPills 3, which a limit of 3 then rejects.
                        totalPills = (short)(-1 * totalPillsize);
                    }
                    if (alreadyDispensed == true)
                    {
                        // Recurrence type 7 lets the same date and type be dispensed again. Any
                        // other type is refused as already dispensed.
                        if ((int?)medicationDispensed.RecurrenceTypeID == 7) // Check whether it is as needed or not
                        {
                            Dispensing = wcf.ToEF(authentication);
                            drDispensing.Add(Dispensing);
                            this.UnitOfWork.SaveChanges();
                            // Runs after SaveChanges, for the client that owns the medication, and
                            // only when a record was added.
                            Helper.UpdateClientState(clientIDoftheGivenMedication, UnitOfWork);
                            wcfValidationResult.ObjectID = Dispensing.DispensingID;
                        }
                        else
                        {
                            wcfValidationResult.ValidationResultCode = ValidationResultCode.Error;
                            wcfValidationResult.ValidationMessages.Add(Labels.AlreadyDispensed);
                        }
                    }
                    else
                    {
                        // With no daily limit, the record is added without comparing the count.
                        if (maxNoOfPilsPerDay != null)
                        {
                            // Strictly less than, so reaching the limit blocks the next
                            // dispensing.
                            if (totalPills < maxNoOfPilsPerDay)
                            {
                                Dispensing = wcf.ToEF(authentication);
                                drDispensing.Add(Dispensing);
                                this.UnitOfWork.SaveChanges();
                                Helper.UpdateClientState(clientIDoftheGivenMedication, UnitOfWork);
                                wcfValidationResult.ObjectID = Dispensing.DispensingID;
                            }
                            else
                            {
                                wcfValidationResult.ValidationResultCode = ValidationResultCode.Error;
                                wcfValidationResult.ValidationMessages.Add(Labels.MaxNoOfPillsPerDayLimit);
                            }
                        }
                        else
                        {
                            Dispensing = wcf.ToEF(authentication);
                            drDispensing.Add(Dispensing);
                            this.UnitOfWork.SaveChanges();
                            Helper.UpdateClientState(clientIDoftheGivenMedication, UnitOfWork);
                            wcfValidationResult.ObjectID = Dispensing.DispensingID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
            }

            return wcfValidationResult;
        }

        // v2.5.1
        // v3.0.0.3
        internal WCFValidationResult RemoveDispensing(int dispensingID, Authentication authentication) //v2.5.1
        {
            // Looked up outside the try block, so an exception from GetByID reaches the caller.
            // Only the remove and save failures become messages.
            HIFIS_Dispensing dis = this.drDispensing.GetByID(dispensingID);
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            try
            {
                this.drDispensing.Remove(dis);
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref wcfValidationResult, ex);
            }

            return wcfValidationResult;
        }

        #endregion // SET FUNCTIONS
        #endregion // FUNCTIONS

    }
}
