/*
 * Exposes create, read, update and delete operations over a client's diet records. Reads go
 * through a repository bound to the shared unit of work and are mapped into service contracts.
 * Writes map the contract to an entity, stage it in the repository and commit it through
 * UnitOfWork.SaveChanges. Insert versus update is chosen by the key value, and exceptions during
 * staging or saving are caught and written into the returned validation result instead of being
 * thrown.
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
using System.Runtime.Caching;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class DietBusinessRules : HIFISServicesBusinessRules
    {
        /// <summary>
        /// Created once per instance over the same unit of work the base class exposes, so changes
        /// staged here are committed by UnitOfWork.SaveChanges.
        /// </summary>
        DataRepository<DATA.EntityDataModel.HIFIS_ClientDiets> drDiets;

        public DietBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drDiets = new DataRepository<DATA.EntityDataModel.HIFIS_ClientDiets>(UnitOfWork);
        }

        public List<CONTRACTS.WCFContracts.DataContracts.Diet> GetList(int clientID, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // ToList runs the query before mapping, so the mapper works over in-memory entities; a
            // client with no diets yields an empty list.
            var efDiets = drDiets.Get(r => r.ClientID == clientID).ToList();

            return efDiets.Select(r => DietMapper.ToWCF(r, authentication)).ToList();

        }

        public CONTRACTS.WCFContracts.DataContracts.Diet Get(int dietID, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            return DietMapper.ToWCF(drDiets.GetByID(dietID), authentication);
        }

        public CONTRACTS.WCFContracts.DataContracts.WCFValidationResult InsertOrUpdate(CONTRACTS.WCFContracts.DataContracts.Diet diet, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // Mapping and saving happen only when validation succeeds; otherwise the result that
            // TryValidate filled in is returned unchanged.
            if (DataObjectValidator.TryValidate(diet, ref result))
            {
                var DietEF = DietMapper.ToEF(diet, authentication);
                try
                {
                    // A zero key marks a new diet: ClientDietID 0 is added, while a value such as
                    // 12 is treated as an existing row and updated.
                    if (DietEF.ClientDietID == 0)
                    {
                        drDiets.Add(DietEF);
                    }
                    else
                    {
                        drDiets.Update(DietEF);
                    }
                    // Nothing is written until this call; a failure here or in Add or Update is
                    // handled by the catch below.
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        public CONTRACTS.WCFContracts.DataContracts.WCFValidationResult Remove(int dietID, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // The lookup sits outside the try, so any exception it throws reaches the caller
            // instead of being recorded in the result.
            var efdiet = drDiets.GetByID(dietID);
             
            WCFValidationResult result = new WCFValidationResult(false); 
            try
            {
                drDiets.Remove(efdiet);
                UnitOfWork.SaveChanges();
                // ObjectID is set only after the save succeeds, so on failure it keeps its initial
                // value.
                result.ObjectID = efdiet.ClientDietID; 
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);  
            }

            return result;
        }
    }
}
