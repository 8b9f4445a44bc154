/*
 * Handles appointment reads and changes by forwarding each call to one AppointmentBusinessRules
 * instance. The instance is created in the constructor and reused for the service's lifetime. Get,
 * GetList, Insert, Update and Remove pass the caller's credentials through, and every result comes
 * back unchanged.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.ENUMS;
using HIFIS.VERSION;
using System;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class AppointmentService : BaseService, IAppointmentService
    {
        AppointmentBusinessRules br;
        public AppointmentService()
        {
            br = new AppointmentBusinessRules(UnitOfWork);
        }


        public Appointment Get(int appointmentID, Authentication authentication)
        {
            return br.Get(appointmentID, authentication);
        }
        /// <summary>
        /// A client id, not an appointment id, selects the list.
        /// </summary>
        public List<Appointment> GetList(int clientID, Authentication authentication)
        {
            return br.GetList(clientID, authentication);
        }

        public WCFValidationResult Insert(Appointment wcf, Authentication authentication)
        {
            return br.Insert(wcf, authentication);
        }

        public WCFValidationResult Update(Appointment wcf, Authentication authentication)
        {
            return br.Update(wcf, authentication);
        }

        public WCFValidationResult Remove(int appointmentID, Authentication authentication)
        {
            return br.Remove(appointmentID, authentication);
        }

        /// <summary>
        /// Method to update the date of an appointment
        /// </summary>
        public WCFValidationResult UpdateDate(int appointmentID, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            // Only the id and the new start and end times are sent, so moving an appointment needs
            // neither the full Appointment object nor credentials at this layer.
            return br.UpdateDate(appointmentID, dateTimeStart, dateTimeEnd);
        }
    }
}
