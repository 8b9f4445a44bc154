/*
 * Reads and updates a client's appearance fields, which are stored on the client record itself. It
 * also manages the client's separate distinguishing-feature records through their own repository.
 * Reads map entities to data-contract objects with ClientMapper. Writes validate the incoming
 * object where one is given, change a repository, and then call UnitOfWork.SaveChanges inside a
 * try that turns concurrency conflicts and other exceptions into a WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;


namespace HIFIS.DOMAIN.BusinessRules
{
    class ClientAppearanceBusinessRules : ClientBusinessRules
    {
        #region Data Repositories
        /// <summary>
        /// Built on the unit of work passed to the constructor, the same one handed to the base
        /// class.
        /// </summary>
        protected DataRepository<HIFIS_Client_DistinguishingFeatures> drDistinguishingFeatures;
        #endregion //Data Repositories

        #region Construction
        public ClientAppearanceBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            drDistinguishingFeatures = new DataRepository<HIFIS_Client_DistinguishingFeatures>(UnitOfWork);
        }
        #endregion //Construction

        #region Get

        /// <summary>
        /// Get our appearance fields.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal ClientAppearance GetAppearance(int pClientID, Authentication authentication)
        {
            // get our client
            return Mappers.ClientMapper.ToWCF(new ClientAppearance(), GetClient(pClientID), authentication);
        }

        /// <summary>
        /// Returns an empty list when the client has no features. The query runs with ToList before
        /// each entity is mapped.
        /// </summary>
        internal List<ClientDistinguishingFeature> GetListDistinguishingFeature(int clientID, Authentication authentication)
        {
            List<ClientDistinguishingFeature> pDistinguishingFeatures = new List<ClientDistinguishingFeature>();
            List<HIFIS_Client_DistinguishingFeatures> _pDistinguishingFeatures = drDistinguishingFeatures.Get(df => df.ClientID == clientID).ToList();
            // map our EF copy of Client Distinguishing Feature to a WCF copy
            foreach (HIFIS_Client_DistinguishingFeatures df in _pDistinguishingFeatures)
            {
                pDistinguishingFeatures.Add(Mappers.ClientMapper.ToWCF(df, authentication));
            }
            return pDistinguishingFeatures;
        }

        #endregion //Get

        #region Update

        /// <summary>
        /// Update the client with the wcf provided
        /// </summary>
        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult UpdateAppearance(ClientAppearance pWCF, Authentication authentication)
        {
            // create our result to pass back
            WCFValidationResult result = new WCFValidationResult(false);

            // check our wcf is valid
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                // get the client
                HIFIS_Clients client = GetClient(pWCF.ClientID);

                // update our client
                client = Mappers.ClientMapper.ToEF(client, pWCF, authentication);

                // update our client on the data repository
                drClients.Update(client);

                // Only SaveChanges is inside the try. GetClient, the mapping and drClients.Update
                // above it run outside it, so their exceptions reach the caller. The mapper copies
                // the appearance values onto the loaded client entity, so only that client record
                // changes.
                try
                {
                    // save our changes
                    UnitOfWork.SaveChanges();

                    // set the result
                    result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
                    // ObjectID carries the client ID and is set only when the save succeeds.
                    result.ObjectID = client.ClientID;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                }
                catch (Exception exp)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exp);
                }
            }



            // pass back the result
            return result;
        }

        #endregion //Update
        /// <summary>
        /// Maps the feature onto a new entity and adds it. Success sets the Success code but leaves
        /// ObjectID unset, unlike UpdateAppearance.
        /// </summary>
        internal WCFValidationResult AddDistinguishingFeature(ClientDistinguishingFeature wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    drDistinguishingFeatures.Add(Mappers.ClientMapper.ToEF(new HIFIS_Client_DistinguishingFeatures(), wcf, authentication));
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode.Success;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                }
                catch (Exception exp)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exp);
                }
            }

            return result;
        }

        internal WCFValidationResult RemoveDistinguishingFeature(int pClientClientDistinguishingFeatureID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                // Removes by ID through the repository without loading or validating anything
                // first. On success ObjectID echoes that ID, and the result code stays as the
                // constructor set it instead of being set to Success as in
                // AddDistinguishingFeature.
                drDistinguishingFeatures.Remove(pClientClientDistinguishingFeatureID);
                UnitOfWork.SaveChanges();

                result.ObjectID = pClientClientDistinguishingFeatureID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }
            catch (Exception exp)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exp);
            }


            return result;
        }

    }
}
