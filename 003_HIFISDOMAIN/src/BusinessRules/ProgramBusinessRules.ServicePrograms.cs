/*
 * Manages the links between services and programs, and the payments recorded against each link.
 * Each method builds repositories over the class's shared UnitOfWork, stages its adds, removes or
 * updates through them, and calls UnitOfWork.SaveChanges once at the end, so nothing staged is
 * saved if an earlier step throws. A link is found either by its own ServicesSPProgramsID or by a
 * service ID together with the ProgramID on its program-service-provider record. Removing a link
 * always removes its payments first. Write methods report through a WCFValidationResult, and read
 * methods return an empty or default object when anything fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ProgramBusinessRules : BaseBusinessRules
    {
        #region ServiceProgram Operations

        /// <summary>
        /// Detaches one program from a service along with the link's payments. A link is found by
        /// matching the service ID and the ProgramID on its program-service-provider record. If no
        /// link matches, svcProgram is null and reading its members throws, so the catch block sets
        /// Failure.
        /// </summary>
        public WCFValidationResult RemoveFromService(long serviceID, long programID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            DataRepository<HIFIS_Services> svc_Repo = new DataRepository<HIFIS_Services>(UnitOfWork);
            DataRepository<HIFIS_Services_SP_Programs> svcProgram_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            DataRepository<HIFIS_Services_Programs_Payment> svcProgramPayment_Repo = new DataRepository<HIFIS_Services_Programs_Payment>(UnitOfWork);
            try
            {
                HIFIS_Services_SP_Programs svcProgram = svcProgram_Repo.Get(sp => sp.HIFIS_Program_ServiceProviders.ProgramID == programID && sp.ServiceID == serviceID).FirstOrDefault();
                HIFIS_Services svc = svc_Repo.Get(s => s.ServiceID == svcProgram.ServiceID).FirstOrDefault();

                // Removal is blocked only when both checks hold. For example, if the program is
                // mandatory and the service has two links, onlyProgram is false and removal goes
                // ahead; with one link, the result is Failure with msgProgramMandatory.
                bool programCheck = CheckIfProgramMandatory(svcProgram.HIFIS_Services.ServiceTypeID, svc.OrganizationID);
                // The count includes the link about to be removed, so a value of 1 means this is
                // the service's last program.
                bool onlyProgram = (svcProgram.HIFIS_Services.HIFIS_Services_SP_Programs.Count() == 1);

                if (!programCheck || !onlyProgram)
                {

                    //Remove Payments from the ServicesSP
                    svcProgramPayment_Repo.RemoveAll(p => p.HIFIS_Services_SP_Programs.ServicesSPProgramsID == svcProgram.ServicesSPProgramsID);

                    //Remove ServicesSP from the service
                    svcProgram_Repo.Remove(svcProgram);

                    UnitOfWork.SaveChanges();

                    result.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    result.ValidationMessages.Add(Labels.msgProgramMandatory);
                }
            }
            catch (Exception ex)
            {
                result.ValidationResultCode = ValidationResultCode.Failure;
                // Failure is set before the helper runs, so an exception always ends in a Failure
                // code, whatever messages the helper adds.
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Changes only the start and end dates of an existing link, found by its own ID. The
        /// link's service and program stay the same.
        /// </summary>
        public WCFValidationResult EditServiceProgram(ServiceProgram serviceProgram, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            DataRepository<HIFIS_Services_SP_Programs> svcProgram_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);

            try
            {
                HIFIS_Services_SP_Programs toUpdate = svcProgram_Repo.Get(sp => sp.ServicesSPProgramsID == serviceProgram.ServiceProgramID).FirstOrDefault();

                // The new dates are accepted only when the link exists, the end date is empty or
                // not before the new start, and the new start is not before the service's own
                // start. For example, a start one day before the service starts fails. A missing
                // link also gets the same ServiceDateConflict message, because both cases share
                // this one condition.
                if (toUpdate != null && (serviceProgram.DateEnd == null || serviceProgram.DateEnd >= serviceProgram.DateStart) && serviceProgram.DateStart >= toUpdate.HIFIS_Services.DateStart)
                {
                    toUpdate.DateStart = serviceProgram.DateStart;
                    toUpdate.DateEnd = serviceProgram.DateEnd;
                    svcProgram_Repo.Update(toUpdate);
                    UnitOfWork.SaveChanges();

                    result.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    result.ValidationMessages.Add("ServiceDateConflict");
                }
            }
            catch (Exception ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the link with the given ID as a ServiceProgram, or a new empty ServiceProgram if
        /// the link is not found or the lookup throws.
        /// </summary>
        public ServiceProgram GetServiceProgram(long serviceProgramID, Authentication authentication)
        {
            ServiceProgram result = new ServiceProgram();

            DataRepository<HIFIS_Services_SP_Programs> svcProgram_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            try
            {
                var svcProgram = svcProgram_Repo.Get(sp => sp.ServicesSPProgramsID == serviceProgramID).FirstOrDefault();
                if (svcProgram != null)
                {
                    result = new ServiceProgram()
                    {
                        ServiceID = svcProgram.ServiceID,
                        ProgramID = svcProgram.HIFIS_Program_ServiceProviders.ProgramID,
                        DateStart = svcProgram.DateStart ?? DateTime.Now,
                        DateEnd = svcProgram.DateEnd,
                    };
                }
            }
            catch (Exception)
            {
                //Do nothing. Will return default object.
            }

            return result;
        }

        /// <summary>
        /// Despite the method name, this returns the ProgramIDs of the programs linked to the
        /// service, not the IDs of the link rows. The list is empty if there are none or if the
        /// query throws.
        /// </summary>
        public List<int> GetServiceProgramIDs(long serviceID, Authentication authentication)
        {
            List<int> result = new List<int>();

            DataRepository<HIFIS_Services_SP_Programs> svcprogram_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            try
            {
                result = svcprogram_Repo.Get(sp => sp.ServiceID == serviceID).Select(sp => sp.HIFIS_Program_ServiceProviders.ProgramID).ToList();
            }
            catch (Exception)
            {
                //Do nothing. Will return empty collection
            }
            return result;
        }

        /// <summary>
        /// Makes the service's set of linked programs equal programIDs. For example, with programs
        /// {1, 2, 3} linked and programIDs {2, 4}, the links for 1 and 3 are removed with their
        /// payments, 2 is kept as is, and 4 is added. An empty programIDs removes every link on the
        /// service.
        /// </summary>
        public WCFValidationResult UpdateServicePrograms(long serviceID, List<int> programIDs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            DataRepository<HIFIS_Services_SP_Programs> svcProgram_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            DataRepository<HIFIS_Services_Programs_Payment> svcProgramPayment_Repo = new DataRepository<HIFIS_Services_Programs_Payment>(UnitOfWork);
            DataRepository<HIFIS_Program_ServiceProviders> psp_Repo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);

            try
            {
                // Selects the links whose program is not in the requested list. These are removed
                // together with their payments.
                var svcPrograms = svcProgram_Repo.Get(sp => sp.ServiceID == serviceID && !programIDs.Contains(sp.HIFIS_Program_ServiceProviders.ProgramID));
                //remove ServicesSP that are no longer in the programID list
                foreach (var spProgram in svcPrograms)
                {
                    //Remove Payments from the ServicesSP
                    svcProgramPayment_Repo.RemoveAll(p => p.HIFIS_Services_SP_Programs.ServicesSPProgramsID == spProgram.ServicesSPProgramsID);
                    //Remove ServicesSP from the service
                    svcProgram_Repo.Remove(spProgram);
                }

                // These are the ProgramIDs already linked and still wanted. The loop below adds
                // only the ProgramIDs not found here, so links that are kept keep their existing
                // dates and payments.
                var svcProgramIDs = svcProgram_Repo.Get(sp => sp.ServiceID == serviceID && programIDs.Contains(sp.HIFIS_Program_ServiceProviders.ProgramID)).Select(sp => sp.HIFIS_Program_ServiceProviders.ProgramID);

                //Go through the programIDs. Add the ones that are missing
                foreach (int programID in programIDs)
                {
                    if (!svcProgramIDs.Contains(programID))
                    {
                        // A new link starts at the current time with no end date. It is tied to
                        // the program-service-provider record for this program within the caller's
                        // current organization. If that organization has no such record, the
                        // navigation property is set to null.
                        svcProgram_Repo.Add(new HIFIS_Services_SP_Programs()
                        {
                            ServiceID = serviceID,
                            DateStart = DateTime.Now, //Get current time
                            HIFIS_Program_ServiceProviders = psp_Repo.Get(psp => psp.ProgramID == programID && psp.OrganizationID == authentication.CurrentOrgID).FirstOrDefault()
                        });
                    }
                }

                // All removals and additions are saved together in this one call.
                UnitOfWork.SaveChanges();
                result.ValidationResultCode = ValidationResultCode.Success;

            }
            catch (Exception ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Adds one link for each ServiceProgram in the list. ProgramMapper converts each one into
        /// an entity, and its program-service-provider record is then replaced by the record for
        /// the caller's current organization. Nothing is saved until the loop finishes, so an
        /// exception on any item leaves the whole batch unsaved.
        /// </summary>
        public WCFValidationResult AddServicePrograms(List<ServiceProgram> wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            DataRepository<HIFIS_Services_SP_Programs> svcPrograms_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            DataRepository<HIFIS_Program_ServiceProviders> psp_Repo = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            try
            {
                foreach (ServiceProgram service in wcf)
                {
                    var efSvcProgram = ProgramMapper.ToEF_Services_SP_Programs(service, authentication);
                    efSvcProgram.HIFIS_Program_ServiceProviders = psp_Repo.Get(psp => psp.ProgramID == service.ProgramID && psp.OrganizationID == authentication.CurrentOrgID).FirstOrDefault();
                    svcPrograms_Repo.Add(efSvcProgram);
                }
                UnitOfWork.SaveChanges();
                result.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }


            return result;
        }

        #endregion

        #region Payment Operations

        /// <summary>
        /// Records a payment against the link that joins the payment's ServiceID and ProgramID.
        /// When no such link exists, the result is Failure with no message added, and nothing is
        /// written.
        /// </summary>
        public WCFValidationResult AddPayment(Payment payment, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            DataRepository<HIFIS_Services_SP_Programs> sp_Repo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            DataRepository<HIFIS_Services_Programs_Payment> payment_Repo = new DataRepository<HIFIS_Services_Programs_Payment>(UnitOfWork);


            try
                {
                var sp = sp_Repo.Get(s => s.ServiceID == payment.ServiceID && s.HIFIS_Program_ServiceProviders.ProgramID == payment.ProgramID).FirstOrDefault();
                if (sp != null)
                {
                    payment_Repo.Add(new HIFIS_Services_Programs_Payment()
                    {
                        DateStart = payment.DateStart,
                        DateEnd = payment.DateEnd,
                        Amount = payment.Amount,
                        PaymentMethodType = payment.PaymentMethodTypeID,
                        PaymentDate = payment.PaymentDate,
                        Receipt = payment.ReceiptNumber,
                        Comments = payment.Comments,
                        HIFIS_Services_SP_Programs = sp
                    });
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    //No relationship
                }
            }
            catch (Exception ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Finds the payment by ServiceProgramPaymentID and overwrites all of its editable fields
        /// with the incoming values, including null or empty ones. The link it belongs to is never
        /// changed. An unknown ID gives Failure with no message.
        /// </summary>
        public WCFValidationResult EditPayment(Payment payment, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            DataRepository<HIFIS_Services_Programs_Payment> payment_Repo = new DataRepository<HIFIS_Services_Programs_Payment>(UnitOfWork);

            try
            {
                var paymentToUpdate = payment_Repo.GetByID(payment.ServiceProgramPaymentID);
                if (paymentToUpdate != null)
                {
                    paymentToUpdate.DateStart = payment.DateStart;
                    paymentToUpdate.DateEnd = payment.DateEnd;
                    paymentToUpdate.Amount = payment.Amount;
                    paymentToUpdate.PaymentMethodType = payment.PaymentMethodTypeID;
                    paymentToUpdate.PaymentDate = payment.PaymentDate;
                    paymentToUpdate.Receipt = payment.ReceiptNumber;
                    paymentToUpdate.Comments = payment.Comments;

                    payment_Repo.Update(paymentToUpdate);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    //No relationship
                }
            }
            catch (Exception ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the payment with the given ID as a Payment, or a new empty Payment if it is not
        /// found or anything throws.
        /// </summary>
        public Payment GetPayment(long paymentID, Authentication authentication)
        {
            Payment result = new Payment();
            DataRepository<HIFIS_Services_Programs_Payment> payment_Repo = new DataRepository<HIFIS_Services_Programs_Payment>(UnitOfWork);
            try
            {
                var payment = payment_Repo.GetByID(paymentID);
                if (payment != null)
                {
                    result = new Payment()
                    {
                        ServiceProgramPaymentID = payment.ServiceProgramPaymentID,
                        DateStart = payment.DateStart,
                        DateEnd = payment.DateEnd,
                        Amount = payment.Amount,
                        PaymentMethodTypeID = payment.PaymentMethodType,
                        PaymentMethodName = BaseTableMapper.LanguagePicker(payment.HIFIS_PaymentMethodTypes.NameE, payment.HIFIS_PaymentMethodTypes.NameF, authentication),
                        PaymentDate = payment.PaymentDate,
                        ReceiptNumber = payment.Receipt,
                        Comments = payment.Comments
                    };
                }
            }
            catch (Exception)
            {
                //Do nothing. Will return default object
            }



            return result;
        }

        /// <summary>
        /// Deletes only the payment row. The service-program link it belonged to is left in place.
        /// An unknown ID gives Failure with no message.
        /// </summary>
        public WCFValidationResult RemovePayment(long paymentID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            DataRepository<HIFIS_Services_Programs_Payment> payment_Repo = new DataRepository<HIFIS_Services_Programs_Payment>(UnitOfWork);

            try
            {
                var toRemove = payment_Repo.GetByID(paymentID);
                if (toRemove != null)
                {
                    payment_Repo.Remove(toRemove);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    //This payment record doesn't exist
                }
            }
            catch (Exception ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            return result;


        }

        #endregion
    }
}
