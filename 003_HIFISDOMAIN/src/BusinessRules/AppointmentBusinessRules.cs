/*
 * Loads, creates, edits and deletes a client's appointment records through one repository bound to
 * the unit of work passed in. It maps between the contract Appointment type and the
 * HIFIS_Appointments entity. Changes are stored only when SaveChanges runs on that shared unit of
 * work. Each write method reports its outcome in a WCFValidationResult instead of throwing from
 * inside its try block. Insert and Update validate the incoming object first, while Remove and
 * UpdateDate act on the stored row directly.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class AppointmentBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// This repository shares the unit of work given to the constructor, so its changes are
        /// committed by the same SaveChanges calls used below.
        /// </summary>
        private DataRepository<HIFIS_Appointments> drAppointments;

        public AppointmentBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drAppointments = new DataRepository<HIFIS_Appointments>(UnitOfWork);
        }

        internal List<Appointment> GetList(int clientID, Authentication authentication)
        {
            // ToList runs the query before mapping, so ToWCF is applied to loaded entities rather
            // than becoming part of the query; a client with no appointments yields an empty list.
            return drAppointments.Get(a => a.ClientID == clientID).ToList().Select(r => r.ToWCF(authentication)).ToList();
        }

        internal Appointment Get(int AppointmentID, Authentication authentication)
        {
            return drAppointments.GetByID(AppointmentID).ToWCF(authentication);
        }

        internal WCFValidationResult Insert(Appointment wcf, Authentication authentication)
        {
            WCFValidationResult validationResults = new WCFValidationResult(false);

            // Nothing is written when validation fails; the result then holds whatever TryValidate
            // put into it.
            if (DataObjectValidator.TryValidate(wcf, ref validationResults))
            {
                HIFIS_Appointments ef = wcf.ToEF(authentication);

                try
                {
                    drAppointments.Add(ef);
                    UnitOfWork.SaveChanges();
                    // This is read after SaveChanges, when the generated key of the new row has
                    // been filled in on the entity.
                    validationResults.ObjectID = (object)ef.AppointmentID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, e);
                }
            }
            return validationResults;
        }

        internal WCFValidationResult Update(Appointment wcf, Authentication authentication)
        {
            WCFValidationResult validationResults = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref validationResults))
            {
                // The stored entity is loaded and then overwritten from the contract object, so
                // the tracked row is changed instead of a new one being attached.
                HIFIS_Appointments ef = drAppointments.GetByID(wcf.AppointmentID);

                try
                {
                    AppointmentMapper.ToEF(ref ef, wcf, authentication);
                    drAppointments.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, e);
                }
            }
            return validationResults;
        }

        internal WCFValidationResult Remove(int appointmentID, Authentication authentication)
        {
            // This lookup sits outside the try block, so a failure here reaches the caller instead
            // of the result.
            var ef = drAppointments.GetByID(appointmentID);

            WCFValidationResult validationResults = new WCFValidationResult(false);

            try
            {
                drAppointments.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResults, e);
            }
            return validationResults;
        }

        internal WCFValidationResult UpdateDate(int appointmentID, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            WCFValidationResult validationResults = new WCFValidationResult(false);

            // Only the two time fields change, and unlike Update nothing is validated first; the
            // lookup and assignments are outside the try, so errors there reach the caller.
            HIFIS_Appointments ef = drAppointments.GetByID(appointmentID);
            ef.StartDateTime = dateTimeStart;
            ef.EndDateTime = dateTimeEnd;

            try
            {
                drAppointments.Update(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResults, e);
            }

            return validationResults;
        }
    }
}
