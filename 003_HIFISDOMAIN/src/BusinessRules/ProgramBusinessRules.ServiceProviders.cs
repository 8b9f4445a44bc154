/*
 * Links service-provider organizations to a program: it inserts links, edits them, ends them and
 * flips default flags on a link or on one of its per-service rows. Insert and update both work out
 * how much of the program's bed and funding caps is left after the existing links. They then check
 * the incoming link against that remainder and the program's dates, adding a one-letter message
 * and skipping the save when a check fails. Every method builds repositories on the shared
 * UnitOfWork and commits through its SaveChanges, and exceptions raised inside each try are folded
 * into the returned WCFValidationResult.
 */
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ProgramBusinessRules : BaseBusinessRules
    {
        internal WCFValidationResult InsertServiceProviderProgram(List<ProgramServiceProvider> wcfs, Authentication authentication)
        {
            // The program ID comes from the first element only, and caps and dates for the whole
            // batch are read from that program. An empty list throws here, before validation and
            // outside the try.
            int programID = wcfs[0].ProgramID;

            IRepository<HIFIS_Program_ServiceProviders> spProgramRepo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            IRepository<HIFIS_Programs> programRepo = new DataRepository<HIFIS_Programs>(UnitOfWork);
            IRepository<HIFIS_Programs_ServiceTypes> serviceRepo = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork);
            IRepository<HIFIS_ProgramSP_Services_Defaults> spServiceRepo = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork);


            // There is no date filter, so links that have already ended still count toward the
            // totals. This differs from the update path.
            List<HIFIS_Program_ServiceProviders> spPrograms = spProgramRepo.Get(x => x.ProgramID == programID).ToList();
            decimal maxFundingPerPeriodProgramSPTotals = 0;
            int maxBedsPerPeriodProgramSPTotals = 0;
            // A null program cap becomes 0, so with no existing links any positive request exceeds
            // the remainder.
            int programMaxBeds = programRepo.GetByID(programID).MaxBedsPerPeriod ?? 0;
            decimal programMaxFunding = programRepo.GetByID(programID).MaxFundingPerPeriod ?? 0;
            DateTime programStartDate = programRepo.GetByID(programID).ProgramDateStart;
            DateTime? programEndDate = programRepo.GetByID(programID).ProgramDateEnd;


            foreach (HIFIS_Program_ServiceProviders spProgram in spPrograms)
            {
                maxBedsPerPeriodProgramSPTotals += (spProgram.MaxBedsPerPeriod ?? 0);
                maxFundingPerPeriodProgramSPTotals += (spProgram.MaxFundingPerPeriod ?? 0);
            }
            // Example: program cap 50 beds, existing links 20 and 15, remainder 15. A new link
            // asking for 20 beds gets "b".
            int maxBedPerPeriodProgramSPRemainder = (programMaxBeds - maxBedsPerPeriodProgramSPTotals);
            decimal maxFundingPerPeriodProgramSPRemainder = programMaxFunding - maxFundingPerPeriodProgramSPTotals;



            WCFValidationResult result = new WCFValidationResult(false);
            // Nothing is checked or saved unless validation passes. Otherwise the result is
            // returned as TryValidate left it.
            if (DataObjectValidator.TryValidate(wcfs, ref result))
            {
                try
                {

                    foreach (ProgramServiceProvider wcf in wcfs)
                    {
                        HIFIS_Program_ServiceProviders ef_spProgram = ProgramMapper.ToEF_SPProgram(new HIFIS_Program_ServiceProviders(), wcf, authentication);


                        // The program's service IDs are gathered before the checks but are used
                        // only when the link is saved.
                        IEnumerable<HIFIS_Programs_ServiceTypes> ef_programServices = serviceRepo.Get(x => x.ProgramID == wcf.ProgramID);
                        List<int> list_ef_programServicesID = new List<int>();
                        foreach (HIFIS_Programs_ServiceTypes ef_programService in ef_programServices)
                        {
                            list_ef_programServicesID.Add(ef_programService.ProgramServiceID);
                        }

                        // An existing link for the same organization and program counts as
                        // overlapping if it is open-ended or ends after the new start date.
                        var existingSpProgram = spProgramRepo.Get(sp => sp.OrganizationID == wcf.OrganizationID
                                                                                && sp.ProgramID == wcf.ProgramID
                                                                                && (sp.DateEnd > wcf.DateStart
                                                                                    || sp.DateEnd == null));

                        // Each failed check adds one message and breaks out of the loop, so later
                        // items are not processed. Items saved on earlier iterations stay
                        // committed because each success calls SaveChanges.
                        if (!Helper.IsEmptyOrNull(existingSpProgram))
                        {
                            result.ValidationMessages.Add("d");
                            break;
                        }
                        else if (ef_spProgram.MaxBedsPerPeriod > maxBedPerPeriodProgramSPRemainder)
                        {
                            result.ValidationMessages.Add("b");
                            break;
                        }
                        else if (ef_spProgram.MaxFundingPerPeriod > maxFundingPerPeriodProgramSPRemainder)
                        {
                            result.ValidationMessages.Add("f");
                            break;
                        }
                        else if(ef_spProgram.DateStart < programStartDate)
                        {
                            result.ValidationMessages.Add("t");
                            break;
                        }
                        else if((ef_spProgram.DateEnd != null) && (ef_spProgram.DateEnd > programEndDate))
                        {
                            result.ValidationMessages.Add("e");
                            break;
                        }
                        else if (programEndDate != null && ef_spProgram.DateStart > programEndDate)
                        {
                            result.ValidationMessages.Add("s");
                            break;
                        }
                        else
                        {
                            // One default-service row is created per service type the program
                            // offers. Each row is mapped from the incoming link and that service
                            // ID.
                            foreach (int serviceID in list_ef_programServicesID)
                            {
                                HIFIS_ProgramSP_Services_Defaults ef_spDefaultService = ProgramMapper.ToEF_ProgramSP_Services_Defaults(new HIFIS_ProgramSP_Services_Defaults(), wcf, serviceID, authentication);
                                spServiceRepo.Add(ef_spDefaultService);
                            }
                            spProgramRepo.Add(ef_spProgram);
                            // A single save commits the default-service rows and the link
                            // together.
                            UnitOfWork.SaveChanges();
                            // This is overwritten on each success, so the result holds the ID of
                            // the last link saved.
                            result.ObjectID = ef_spProgram.HIFIS_ProgramServiceProviderID;
                            // The remainder shrinks so that later items in the same batch share
                            // what is left. Example: a remainder of 15, minus 10 for this link,
                            // leaves 5 for the next item.
                            maxBedPerPeriodProgramSPRemainder -= (ef_spProgram.MaxBedsPerPeriod ?? 0);
                            maxFundingPerPeriodProgramSPRemainder -= (ef_spProgram.MaxFundingPerPeriod ?? 0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult UpdateServiceProviderProgram(ProgramServiceProvider spProgram, Authentication authentication)
        {
            IRepository<HIFIS_Program_ServiceProviders> spProgramRepo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            IRepository<HIFIS_Programs> programRepo = new DataRepository<HIFIS_Programs>(UnitOfWork);

            var programID = spProgram.ProgramID;
            // Rows for the same organization are excluded, not just this link, so the link's old
            // values do not count against its new ones.
            List<HIFIS_Program_ServiceProviders> spPrograms = spProgramRepo.Get(x => x.ProgramID == programID
                                                                                    && x.OrganizationID != spProgram.OrganizationID).ToList();
            decimal maxFundingPerPeriodProgramSPTotals = 0;
            int maxBedsPerPeriodProgramSPTotals = 0;
            int programMaxBeds = programRepo.GetByID(programID).MaxBedsPerPeriod ?? 0;
            decimal programMaxFunding = programRepo.GetByID(programID).MaxFundingPerPeriod ?? 0;
            DateTime programStartDate = programRepo.GetByID(programID).ProgramDateStart;

            DateTime todaysDate = DateTime.Now;

            foreach (HIFIS_Program_ServiceProviders spProgramValue in spPrograms)
            {
                // Only links already ended before now are skipped. A null DateEnd makes the lifted
                // comparison false, so open-ended links are counted.
                if (!(spProgramValue.DateEnd < todaysDate))
                {
                    maxBedsPerPeriodProgramSPTotals += (spProgramValue.MaxBedsPerPeriod ?? 0);
                    maxFundingPerPeriodProgramSPTotals += (spProgramValue.MaxFundingPerPeriod ?? 0);
                }
            }

            int maxBedPerPeriodProgramSPRemainder = (programMaxBeds - maxBedsPerPeriodProgramSPTotals);
            decimal maxFundingPerPeriodProgramSPRemainder = programMaxFunding - maxFundingPerPeriodProgramSPTotals;
            WCFValidationResult result = new WCFValidationResult(false);
            HIFIS_Program_ServiceProviders ef_spProgram;

            if (DataObjectValidator.TryValidate(spProgram, ref result))
            {
                // The tracked entity is loaded and overwritten with the incoming values before the
                // checks. This step sits outside the try.
                ef_spProgram = spProgramRepo.GetByID(spProgram.ProgramServiceProviderID);
                ef_spProgram = ProgramMapper.ToEF_SPProgram(ef_spProgram, spProgram, authentication);
                try
                {
                    // Unlike insert, update checks only the caps and the program start date, with
                    // no overlap or end-date checks.
                    if (ef_spProgram.MaxBedsPerPeriod > maxBedPerPeriodProgramSPRemainder)
                    {
                        result.ValidationMessages.Add("b");
                    }
                    else if (ef_spProgram.MaxFundingPerPeriod > maxFundingPerPeriodProgramSPRemainder)
                    {
                        result.ValidationMessages.Add("f");
                    }
                    else if (ef_spProgram.DateStart < programStartDate)
                    {
                        result.ValidationMessages.Add("t");
                    }
                    else
                    {
                        spProgramRepo.Update(ef_spProgram);
                        UnitOfWork.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult RemoveServiceProviderProgram(int programServiceProviderID, Authentication authentication)
        {

            IRepository<HIFIS_Program_ServiceProviders> spProgramRepo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);

            WCFValidationResult result = new WCFValidationResult(false);
            // The lookup and the date assignment sit outside the try. Only failures in Update or
            // SaveChanges are folded into the result.
            HIFIS_Program_ServiceProviders spProgram = spProgramRepo.Get(x => x.HIFIS_ProgramServiceProviderID == programServiceProviderID).FirstOrDefault();
            // The link is ended rather than deleted, and .Date sets DateEnd to midnight today.
            spProgram.DateEnd = DateTime.Now.Date;
            try
            {
                spProgramRepo.Update(spProgram);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        internal WCFValidationResult MakeDefaultProviderProgram(int programID, int currentOrgID, Authentication authentication)
        {

            IRepository<HIFIS_Program_ServiceProviders> spProgramRepo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);

            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // Find returns null when no attached provider matches the organization. The
                // dereference that follows then throws inside the try and is caught into the
                // result.
                List<ProgramServiceProvider> programProviders = GetProgramsAttachedServiceProviders(programID, authentication);

                ProgramServiceProvider defaultProvider = programProviders.Find(p => p.OrganizationID == currentOrgID);

                // The flag is toggled. Other providers on the program keep their DefaultYN values
                // here.
                if (defaultProvider.DefaultYN)
                {
                    defaultProvider.DefaultYN = false;
                }
                else
                {
                    defaultProvider.DefaultYN = true;
                }

                // First throws if no row exists for the program and organization. That exception
                // is also caught below.
                HIFIS_Program_ServiceProviders ef_spProgram = spProgramRepo.Get(m => m.ProgramID == programID && m.OrganizationID == currentOrgID).First();

                ef_spProgram = ProgramMapper.ToEF_SPProgram(ef_spProgram, defaultProvider, authentication);

                spProgramRepo.Update(ef_spProgram);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        internal WCFValidationResult MakeDefaultServiceProviderProgram(int providerID, int serviceTypeID, Authentication authentication)
        {
            IRepository<HIFIS_Program_ServiceProviders> spProgramRepo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            IRepository<HIFIS_ProgramSP_Services_Defaults> spServicesRepo = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork);
            IRepository<HIFIS_Programs_ServiceTypes> programServiceRepo = new DataRepository<HIFIS_Programs_ServiceTypes>(UnitOfWork);

            // Both lookups sit outside the try, so First throwing on a missing provider or service
            // type reaches the caller rather than the result.
            int programID = spProgramRepo.Get(x => x.HIFIS_ProgramServiceProviderID == providerID).ToList().First().ProgramID;
            int programServiceID = programServiceRepo.Get(x => x.ProgramID == programID && x.ServiceTypeID == serviceTypeID).ToList().First().ProgramServiceID;

            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_ProgramSP_Services_Defaults spProgramServices = spServicesRepo.Get(x => x.HIFIS_ProgramServiceProviderID == providerID
                                                                                                && x.ProgramServiceID == programServiceID).First();

                // Only an exact "N" becomes "Y", and any other value, including null or "Y",
                // becomes "N".
                if (spProgramServices.DefaultYN == "N")
                {
                    spProgramServices.DefaultYN = "Y";
                }
                else
                {
                    spProgramServices.DefaultYN = "N";
                }

                spServicesRepo.Update(spProgramServices);
                UnitOfWork.SaveChanges();
            }
            catch(Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }        

            return result;
        }
    }
}
