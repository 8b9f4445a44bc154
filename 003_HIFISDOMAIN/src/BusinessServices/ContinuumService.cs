/*
 * Serves continuums, their ordered categories, the housing types available to them and the
 * Reaching Home continuum. One ContinuumBusinessRules object, built in the constructor over
 * UnitOfWork, receives every call with the caller's Authentication, and its result is returned
 * unchanged.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices {
    public class ContinuumService : BaseService, IContinuumService {

        /// <summary>
        /// All methods of this instance share this object, unlike services whose rules property is
        /// rebuilt on each access.
        /// </summary>
        ContinuumBusinessRules br;
        public ContinuumService() {
            br = new ContinuumBusinessRules(this.UnitOfWork);
        }

        #region Continuum

        /// <summary>
        /// Continuums are listed by filters alone, while the categories below are listed within one
        /// continuumID.
        /// </summary>
        public List<Continuum> GetList(ContinuumFilter filters, Authentication authentication) {
            return br.GetList(filters, authentication);
        }

        public Continuum Get(int continuumID, Authentication authentication) {
            return br.Get(continuumID, authentication);
        }

        public WCFValidationResult Insert(Continuum continuum, Authentication authentication) {
            return br.Insert(continuum, authentication);
        }

        public WCFValidationResult Update(Continuum continuum, Authentication authentication) {
            return br.Update(continuum, authentication);
        }

        public WCFValidationResult Remove(int continuumID, Authentication authentication) {
            return br.Remove(continuumID, authentication);
        }
        #endregion

        #region Categories
        /// <summary>
        /// Categories belong to a continuum, so listing them needs the continuumID. Single reads,
        /// updates and removes use the category's own ID or object.
        /// </summary>
        public List<ContinuumCategory> GetCategoryList(int continuumID, CategoryFilter filters, Authentication authentication) {
            return br.GetCategoryList(continuumID, filters, authentication);
        }

        public ContinuumCategory GetCategory(int categoryID, Authentication authentication) {
            return br.GetCategory(categoryID, authentication);
        }

        public WCFValidationResult InsertCategory(ContinuumCategory category, Authentication authentication) {
            return br.InsertCategory(category, authentication);
        }

        public WCFValidationResult UpdateCategory(ContinuumCategory category, Authentication authentication) {
            return br.UpdateCategory(category, authentication);
        }

        public WCFValidationResult RemoveCategory(int continuumCategoryID, Authentication authentication) {
            return br.RemoveCategory(continuumCategoryID, authentication);
        }

        /// <summary>
        /// Takes the whole Continuum instead of category IDs, and the rules layer works out the
        /// ordering from what that object carries.
        /// </summary>
        public WCFValidationResult OrderCategories(Continuum continuum, Authentication authentication) {
            return br.OrderCategories(continuum, authentication);
        }

        #endregion

        #region Housing Types

        /// <summary>
        /// Passes both the continuumID and the continuumCategoryID together with the
        /// authentication.
        /// </summary>
        public List<HouseType> GetAvailableHousingTypes(int continuumID, int continuumCategoryID, Authentication authentication) {
            return br.GetAvailableHousingTypes(continuumID, continuumCategoryID, authentication);
        }

        #endregion

        #region Reaching Home 

        /// <summary>
        /// Takes only authentication, because the rules layer locates this continuum without an ID
        /// from the caller.
        /// </summary>
        public Continuum GetReachingHomeContinuum(Authentication authentication) {
            return br.GetReachingHomeContinuum(authentication);
        }

        #endregion
    }
}
