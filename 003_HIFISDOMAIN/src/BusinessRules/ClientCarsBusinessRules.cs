using System.Collections.Generic;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System.Linq;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;

namespace HIFIS.DOMAIN.BusinessRules
{

    /// <summary>
    /// Vehicle rules for people and clients; every write goes through the shared UnitOfWork, which
    /// is committed with SaveChanges.
    /// </summary>
    class ClientCarsBusinessRules : ClientBusinessRules
    {
        #region Constractors and Class Level Vars

        //' Create a Repository for each Entity Data Type used by this Class
        protected DataRepository<HIFIS_PeopleCars> drVehicles;

        public ClientCarsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            // The repository shares the base class's UnitOfWork, so UnitOfWork.SaveChanges commits
            // vehicle changes along with anything else pending on it.
            drVehicles = new DataRepository<HIFIS_PeopleCars>(UnitOfWork);
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Method to get a list of vehicles for a client
        /// </summary>
        /// <param name="id"> Person or client id</param>
        /// <returns> VehiclesList </returns>
        internal WCF.VehiclesList GetList(int id, bool? isPeopleVehicle, WCF.Authentication authentication)
        {
            var vehicleList = new WCF.VehiclesList();

            //if isPeopleVehicle is true then take the vehicles of the person 
            

            if(isPeopleVehicle == true)
            {
                // Only an explicit true treats id as a person id; false and null both treat it as
                // a client id.
                var person = GetPerson(id);

                vehicleList.Cars = ClientMapper.ToWCF(person.HIFIS_PeopleCars.ToList(), authentication);
            }
            else
            {
                var client = GetClient(id);

                vehicleList.Cars = ClientMapper.ToWCF(client.HIFIS_People.HIFIS_PeopleCars.ToList(),authentication);
                
                // ClientID is set only on the client path; on the person path it stays at its
                // default.
                vehicleList.ClientID = id;
            }

            return vehicleList;
        }


        /// <summary>
        /// Method to Get ONE Member Record
        /// </summary>
        /// <param name="pPeopleCarID"> User Selected Vehicle ID </param>
        /// <returns> Client Vehicle</returns>
        internal WCF.Vehicle Get(int pPeopleCarID, WCF.Authentication authentication)
        {
            var efVehicle = drVehicles.GetByID(pPeopleCarID);

            var wcfVehicle = ClientMapper.ToWCF(efVehicle, authentication);

            return wcfVehicle;

        }

        /// <summary>
        /// Method to Insert ONE Vehicle  Record
        /// </summary>
        /// <param name="pWCF"> WCF record to be updated </param>
        /// <returns> Validation Result </returns>
        internal WCF.WCFValidationResult Insert(WCF.Vehicle pWCF, bool? isPeopleVehicle, WCF.Authentication authentication)
        {
            // The result starts as not valid, and only the Success assignment below changes that.
            var vr = new WCF.WCFValidationResult(false);

            if (isPeopleVehicle == true)
            {
                //person vehicle so take the personid
            }
            else
            {
                // On the client path, PersonID is taken from the client record, replacing whatever
                // the caller sent; on the person path, the caller's PersonID is used as given.
                var client = GetClient(pWCF.ClientID);

                pWCF.PersonID = client.PersonID;
               
            }
            
            //Map and Save.

            try
            {
                var newEFVehicle = new HIFIS_PeopleCars();

                newEFVehicle = ClientMapper.ToEF(pWCF, newEFVehicle, authentication);
                
                drVehicles.Add(newEFVehicle);
                // Only DbUpdateConcurrencyException is turned into a validation result; any other
                // exception reaches the caller.
                UnitOfWork.SaveChanges();

                vr.ValidationResultCode = ValidationResultCode.Success;
                // Callers get the owning person's id back, not the new vehicle's id.
                vr.ObjectID = newEFVehicle.PersonID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                //client was modified after it was fetched for editing but before the update occurred-resolve the conflict
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);
            }

            return vr;

        }

        /// <summary>
        /// Method to Update ONE Vehicle  Record
        /// </summary>
        /// <param name="pWCF"> WCF record to be updated </param>
        /// <returns> Validation Result </returns>
        internal WCF.WCFValidationResult Update(WCF.Vehicle pWCF, bool? isPeopleVehicle, WCF.Authentication authentication)
        {
            var vr = new WCF.WCFValidationResult(false);
            HIFIS_PeopleCars vehicle;
            if (isPeopleVehicle == true)
            {
                //person vehicle so take the personid
            }
            else
            {
                var client = GetClient(pWCF.ClientID);

                pWCF.PersonID = client.PersonID;

            }

                try
                {
                    var vID = pWCF.PeopleCarID;                
                     // Copying the id into a local lets the query capture an int rather than the
                     // whole contract object.
                     vehicle = drVehicles.Get(v => v.PeopleCarID.Equals(vID))
                                .FirstOrDefault();

                    vehicle = ClientMapper.ToEF(pWCF, vehicle, authentication);

                    drVehicles.Update(vehicle);
                    UnitOfWork.SaveChanges();

                    vr.ValidationResultCode = ValidationResultCode.Success;
                    // As with Insert, the returned id is the person's id.
                    vr.ObjectID = vehicle.PersonID;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    //client was modified after it was fetched for editing but before the update occurred-resolve the conflict
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);

                }


            return vr;

        }

        /// <summary>
        /// Method to Delete ONE Vehicle  Record
        /// </summary>
        /// <param name="pPeopleCarID"> Vehicle ID to be deleted </param>
        /// <returns> Validation Result </returns>
        internal WCF.WCFValidationResult Delete(int pPeopleCarID, WCF.Authentication authentication)
        {
            var vr = new WCF.WCFValidationResult(false);

            
            try
            {
                drVehicles.Remove(pPeopleCarID);
                UnitOfWork.SaveChanges();

                vr.ValidationResultCode = ValidationResultCode.Success;
                // Unlike Insert and Update, Delete returns the vehicle id.
                vr.ObjectID = pPeopleCarID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                //client was modified after it was fetched for editing but before the update occurred-resolve the conflict
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);
            }
            return vr;

        }

        #endregion


    }

}
