/*
 * Declares the WCF contract for appointment records. It offers reads by appointment ID or client
 * ID, and inserts, updates and removals that answer with a WCFValidationResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IAppointmentService
    {
        [OperationContract]
        Appointment Get(int appointmentID, Authentication authentication);

        [OperationContract]
        List<Appointment> GetList(int clientID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(Appointment wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Appointment wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int appointmentID, Authentication authentication);

        /// <summary>
        /// Changes only the start and end of an existing appointment. Unlike the other operations
        /// in this contract, it takes no Authentication argument.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateDate(int appointmentID, DateTime start, DateTime end);
    }
}
