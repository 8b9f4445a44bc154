/*
 * Reads, inserts, updates and confirms client attestations through one repository that shares the
 * base unit of work. Each write saves immediately. The public insert, update and confirm methods
 * set the result to Successful with the row's id only once their work finishes without an
 * exception. Lookups take the newest attestation by Date for the client at the user's current
 * organization. Confirming reuses that lookup, inserting a confirmed row first when none exists. A
 * pending row is then marked active with the current user and time.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for the client attestations: one attestation per client and organization (HIFIS_Client_Attestation),
    /// pending (ActiveYN = N) until it is confirmed (ActiveYN = Y) by a user of that organization.
    /// </summary>
    class ClientAttestationBusinessRules : ClientBusinessRules
    {
        private DataRepository<HIFIS_Client_Attestation> drAttestations;

        public ClientAttestationBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            // The repository is built on the same unit of work given to the base, so
            // UnitOfWork.SaveChanges commits what it adds or updates.
            drAttestations = new DataRepository<HIFIS_Client_Attestation>(UnitOfWork);
        }

        /// <summary>
        /// The attestation of the client at the current organization, null when there is none.
        /// </summary>
        internal ClientAttestation GetClientAttestation(int clientID, Authentication authentication)
        {
            HIFIS_Client_Attestation ef = GetCurrentOrgAttestation(clientID, authentication);
            return ef == null ? null : ClientAttestationMapper.ToWCF(ef, authentication);
        }

        internal WCFValidationResult InsertClientAttestation(ClientAttestation attestation, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // When validation fails, TryValidate leaves its messages in result and nothing is
            // written.
            if (DataObjectValidator.TryValidate(attestation, ref result))
            {
                try
                {
                    HIFIS_Client_Attestation ef = ClientAttestationMapper.ToEF(attestation, authentication);
                    drAttestations.Add(ef);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Successful;
                    // AttestationID is read after SaveChanges, so it holds the id of the stored
                    // row.
                    result.ObjectID = ef.AttestationID;
                }
                catch (Exception ex)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult UpdateClientAttestation(ClientAttestation attestation, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(attestation, ref result))
            {
                try
                {
                    HIFIS_Client_Attestation ef = drAttestations.GetByID(attestation.AttestationID);
                    // The tracked row is loaded by id and then takes the values of the mapped
                    // contract, so the update goes through the existing entity.
                    drAttestations.Update(ef, ClientAttestationMapper.ToEF(attestation, authentication));
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Successful;
                    result.ObjectID = ef.AttestationID;
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex)
                {
                    // A concurrency conflict on save is reported apart from other errors.
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                }
                catch (Exception ex)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Confirms the attestation of the client at the current organization by the current user (inserts it confirmed when there is none).
        /// </summary>
        internal WCFValidationResult ConfirmClientAttestation(int clientID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_Client_Attestation ef = GetCurrentOrgAttestation(clientID, authentication);
                if (ef == null)
                {
                    // With no attestation yet, a confirmed row is inserted and read back. If the
                    // read still finds nothing, the insert failed, and the result returned carries
                    // the insert's error.
                    InsertConfirmedAttestation(clientID, authentication, ref result);
                    ef = GetCurrentOrgAttestation(clientID, authentication);
                    if (ef == null)
                    {
                        return result;
                    }
                }
                // The comparison is case-insensitive, so "y" also counts as confirmed. A row
                // already confirmed keeps its date and user, and the call still reports
                // Successful.
                if (!ef.ActiveYN.ToUpper().Equals("Y"))
                {
                    ef.ActiveYN = "Y";
                    ef.Date = DateTime.Now;
                    ef.UserID = authentication.userID;
                    drAttestations.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                result.ValidationResultCode = ValidationResultCode.Successful;
                result.ObjectID = ef.AttestationID;
            }
            catch (Exception ex)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Inserts a confirmed attestation of the client at the current organization by the current user (a client created there).
        /// </summary>
        internal void InsertConfirmedAttestation(int clientID, Authentication authentication, ref WCFValidationResult result)
        {
            try
            {
                HIFIS_Client_Attestation ef = new HIFIS_Client_Attestation
                {
                    ClientID = clientID,
                    OrgID = authentication.CurrentOrgID,
                    UserID = authentication.userID,
                    Date = DateTime.Now,
                    ActiveYN = "Y"
                };
                drAttestations.Add(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                // Errors are written into the caller's result instead of being thrown, so the
                // caller must check that result or reload the row.
                Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
        }

        private HIFIS_Client_Attestation GetCurrentOrgAttestation(int clientID, Authentication authentication)
        {
            // If the client has several attestations at the same organization, the one with the
            // latest Date wins.
            return drAttestations.Get(a => a.ClientID == clientID && a.OrgID == authentication.CurrentOrgID)
                .OrderByDescending(a => a.Date).FirstOrDefault();
        }
    }
}
