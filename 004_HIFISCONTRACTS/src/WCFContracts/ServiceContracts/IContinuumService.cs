using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// A collection of methods for manipulating 
    /// Continuums and categories in the HIFIS database.
    /// </summary>
    [ServiceContract]
    public interface IContinuumService
    {
        #region Continuum methods

        /// <summary>
        /// Returns a list of <see cref="Continuum"/> from the DB that satisfy the filter specified.
        /// </summary>
        /// <param name="filters">The filter option used to selectively return Continuums from the DB</param>
        /// <returns>A list of Continuums which satisfy the filter specified.</returns>
        [OperationContract]
        List<Continuum> GetList(ContinuumFilter filters, Authentication authentication);

        /// <summary>
        /// Get a Continuum from its ID.
        /// </summary>
        /// <param name="continuumID">An ID referencing a Continuum stored in the DB</param>
        /// <returns>The Continuum associated with continuumID. </returns>
        [OperationContract]
        Continuum Get(int continuumID, Authentication authentication);

        /// <summary>
        /// Insert a <see cref="Continuum"/> into the DB.
        /// </summary>
        /// <param name="continuum">The Continuum to be inserted.</param>
        /// <returns>Returns an WCFValidationResult.</returns>
        [OperationContract]
        WCFValidationResult Insert(Continuum continuum, Authentication authentication);

        /// <summary>
        /// Updates a <see cref="Continuum"/> in the DB.
        /// </summary>
        /// <param name="continuum">The continuum to be updated.</param>
        /// <returns>Returns an WCFValidationResult.</returns>
        [OperationContract]
        WCFValidationResult Update(Continuum continuum, Authentication authentication);

        /// <summary>
        /// Removes a specified Continuum from the DB
        /// </summary>
        /// <param name="continuumID">An ID refererencing a Continuum stored in the DB</param>
        /// <returns>A WCFValidationResult indicating whether the Continuum was removed.</returns>
        [OperationContract]
        WCFValidationResult Remove(int continuumID, Authentication authentication);
        #endregion
        #region Category methods

        /// <summary>
        /// Returns a list of <see cref="ContinuumCategory"/> from the DB that satisfy the filter specified.
        /// </summary>
        /// <param name="continuumID">Integer denoting a Continuum object in the database.</param>
        /// <param name="filters">The filter option used to selectively return ContinuumCategories from the DB</param>
        /// <returns>A list of ContinuumCategories which satisfy the filter specified.</returns>
        [OperationContract]
        List<ContinuumCategory> GetCategoryList(int continuumID, CategoryFilter filters, Authentication authentication);

        /// <summary>
        /// Get a <see cref="ContinuumCategory"/> from its ID.
        /// </summary>
        /// <param name="categoryID">An ID referencing a ContinuumCategory stored in the DB</param>
        /// <returns>The ContinuumCategory associated with CategoryID. </returns>
        [OperationContract]
        ContinuumCategory GetCategory(int categoryID,Authentication authentication);

        /// <summary>
        /// Insert a <see cref="ContinuumCategory"/> into the DB.
        /// </summary>
        /// <param name="category">The ContinuumCategory to be inserted.</param>
        /// <returns>Returns an WCFValidationResult.</returns>
        [OperationContract]
        WCFValidationResult InsertCategory(ContinuumCategory category, Authentication authentication);

        /// <summary>
        /// Updates a <see cref="ContinuumCategory"/> in the DB.
        /// </summary>
        /// <param name="category">The ContinuumCategory to be updated.</param>
        /// <returns>Returns an WCFValidationResult.</returns>
        [OperationContract]
        WCFValidationResult UpdateCategory(ContinuumCategory category, Authentication authentication);

        /// <summary>
        /// Removes a specified <see cref="ContinuumCategory"/> from the DB.
        /// </summary>
        /// <param name="continuumCategoryID">An ID refererencing a ContinuumCategory stored in the DB</param>
        /// <returns>A WCFValidationResult indicating whether the ContinuumCategory was removed.</returns>
        [OperationContract]
        WCFValidationResult RemoveCategory(int continuumCategoryID, Authentication authentication);

        /// <summary>
        /// Updates a continuum in the DB by setting the order of its categories.
        /// </summary>
        /// <param name="continuum">The continuum whose categories are to be ordered</param>
        /// <returns>A WCFValidationResult indicating whether the order was changed.</returns>
        [OperationContract]
        WCFValidationResult OrderCategories(Continuum continuum, Authentication authentication);

        /// <summary>
        /// Returns all of the HouseTypes linked to the specified Category and Continuum IDs.
        /// </summary>
        /// <param name="continuumID">ID of the Continuum that is linked to the specified list of HouseTypes.</param>
        /// <param name="continuumCategoryID">ID of the Category that is linked to the Continuum</param>
        /// <returns>A list of HouseTypes contained within the specified Category and Continuum IDs.</returns>
        [OperationContract]
        List<HouseType> GetAvailableHousingTypes(int continuumID, int continuumCategoryID, Authentication authentication);
        #endregion

        /// <summary>
        /// Get the Continuum used in cascading new record validations
        /// </summary>
        [OperationContract]
        Continuum GetReachingHomeContinuum(Authentication authentication);
    }
}
