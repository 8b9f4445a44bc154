/*
 * Handles a client's education levels and the school dropdown. Reads come from repositories over
 * the shared unit of work and are converted by EducationMapper. Writes validate the contract,
 * stage an add or update, then commit. Staging happens outside the try, so only the SaveChanges
 * call is guarded and errors from Add or Update reach the caller. The dropdown query filters
 * places by type and active flag and sorts them by name before mapping each one to a ListItem.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class EducationBusinessRules : BaseBusinessRules
    {
        DataRepository<HIFIS_ClientEducationLevels> drClientEducationLevels;

        internal EducationBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drClientEducationLevels = new DataRepository<DATA.EntityDataModel.HIFIS_ClientEducationLevels>(unitOfWork);
        }
        internal List<ClientEducationLevel> GetList(int clientID, Authentication authentication)
        {
            // ToList runs the query so mapping happens in memory; a client with no matching rows
            // gives an empty list.
            var efEducationLevels = drClientEducationLevels.Get(ef => ef.ClientID == clientID).ToList();
            return efEducationLevels.Select(ef => EducationMapper.ToWCF(ef, authentication)).ToList();

        }
        internal ClientEducationLevel Get(int educationLevelID, Authentication authentication)
        {
            return EducationMapper.ToWCF(drClientEducationLevels.GetByID(educationLevelID), authentication);
        }
        internal WCFValidationResult InsertOrUpdateEducationLevel(ClientEducationLevel wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                var educationLevel = EducationMapper.ToEF(wcf, authentication);
                // Key 0 means a new record, which is added; any other key updates the existing
                // row.
                if(educationLevel.ClientEducationLevelID == 0)
                {
                    drClientEducationLevels.Add(educationLevel);
                } else
                {
                    drClientEducationLevels.Update(educationLevel);
                }
                try
                {
                    // Only the commit is inside the try; a failure here is written into the result
                    // rather than thrown.
                    UnitOfWork.SaveChanges();
                } catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult Remove(int educationLevelID, Authentication authentication)
        {
            // Fetched before the try, so a failing lookup is not captured in the result.
            var efArL = drClientEducationLevels.GetByID(educationLevelID);
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                drClientEducationLevels.Remove(efArL);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;

        }
        internal List<ListItem> GetListDropdownSchool(Authentication authentication)
        {
            DataRepository<HIFIS_Places> drPlace = new DataRepository<HIFIS_Places>(this.UnitOfWork);

            // Keeps places whose PlaceTypeID is 1 or 2 and whose ActiveYN flag is Y in either
            // upper or lower case.
            IEnumerable<HIFIS_Places> efPlaces = drPlace.Get(w => w.PlaceTypeID == 1 || w.PlaceTypeID == 2).Where(w => w.ActiveYN == "Y" || w.ActiveYN == "y");

            // Sorting by Name gives an alphabetical dropdown; the Where and OrderBy chain runs
            // when AddRange enumerates it.
            efPlaces = efPlaces.OrderBy(o => o.Name);

            List<ListItem> placeses = new List<ListItem>();  
            
            placeses.AddRange(efPlaces.Select(ef => EducationMapper.ToWCF(ef, authentication)));

            return placeses;
        }
    }
}
