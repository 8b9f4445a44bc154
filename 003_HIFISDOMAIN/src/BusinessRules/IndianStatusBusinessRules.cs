namespace HIFIS.DOMAIN.BusinessRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.DATA.Repositories;
    using HIFIS.DATA.UnitsOfWork;
    using HIFIS.DOMAIN.Classes;
    using HIFIS.DOMAIN.Mappers;

    /// <summary>
    /// This class handles the business rules for services on the HIFIS WCF that are clients
    /// </summary>
    internal class IndianStatusBusinessRules : HIFISServicesBusinessRules
    {
        private DataRepository<HIFIS_IndianStatus> drIndianStatus;
        private DataRepository<HIFIS_BandNameTypes> drBandTypes;
        private DataRepository<HIFIS_HomeReserveTypes> drHomeReserveTypes;
        private DataRepository<HIFIS_Clients> drClients;
        private DataRepository<HIFIS_AboriginalIndicatorTypes> drAbIndicatorTypes;

        /// <summary>
        /// Every repository shares the one UnitOfWork, so each SaveChanges call commits whatever is
        /// pending across all of them, not just the table the method touched.
        /// </summary>
        internal IndianStatusBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            drIndianStatus = new DataRepository<HIFIS_IndianStatus>(UnitOfWork);
            drBandTypes = new DataRepository<HIFIS_BandNameTypes>(UnitOfWork);
            drHomeReserveTypes = new DataRepository<HIFIS_HomeReserveTypes>(UnitOfWork);
            drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            drAbIndicatorTypes = new DataRepository<HIFIS_AboriginalIndicatorTypes>(UnitOfWork);
        }


        /// <summary>
        /// Gets the indian status from the data layer, transforms to the WCF and returns
        /// </summary>
        /// <param name="clientID">The unique identifier of the client</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>A data contract for the client IndianStatus</returns>
        public IndianStatus Get(int clientID, Authentication authentication)
        {
            // A client is expected to have at most one status row; if several match, only the
            // first is used.
            HIFIS_IndianStatus objIndianStatus = drIndianStatus.Get().Where(st => st.ClientID == clientID).FirstOrDefault();
            var wcfIndianStatus = new IndianStatus();
            if (objIndianStatus == null)
            {
                // With no status row, the caller still gets a contract rather than null. It
                // carries only the client ID plus the base table fields copied from the client
                // record.
                var client = drClients.GetByID(clientID);
                wcfIndianStatus.ClientID = clientID;
                BaseTableMapper.ToWCF(wcfIndianStatus, client);
            }
            else
            {
                wcfIndianStatus = objIndianStatus != null ? IndianStatusMapper.ToWCF(objIndianStatus, authentication) : null;
            }
            
            return wcfIndianStatus;
        }

        /// <summary>
        /// Gets the indian status state
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        internal short? GetIndianStatusState(int clientID, Authentication authentication)
        {
            // The state comes from the client record, not the IndianStatus row. It is null when no
            // indicator has been set.
            return drClients.GetByID(clientID).AboriginalIndicatorID;
        }

        public List<ListItem> GetListDropdownAboriginalStatusTypes(Authentication authentication)
        {
            IEnumerable<HIFIS_AboriginalIndicatorTypes> result =
                drAbIndicatorTypes.Get();
            var retVal = new List<ListItem>();
            // Every indicator type is returned without filtering, in the order the repository
            // yields them.
            retVal.AddRange(result.Select(ef => IndianStatusMapper.ToWCF(ef, authentication)));
            return retVal;
        }

        /// <summary>
        /// Inserts an IndianStatus into the database and returns a validation result
        /// </summary>
        /// <param name="wcf">A WCF data contract representing the client's Indian status</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>A WCF data contract showing whether the IndianStatus data contract was valid</returns>
        public WCFValidationResult Insert(IndianStatus wcf, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            // Nothing is mapped or saved unless validation passes. Otherwise the result is
            // returned as validation left it.
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                var ef = new HIFIS_IndianStatus();
                // Exceptions from mapping, adding or saving are not thrown. They are turned into
                // the validation result, so callers must inspect it.
                try
                {
                    ef = IndianStatusMapper.ToEF(wcf, authentication);
                    drIndianStatus.Add(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates an IndianStatus within the database and returns a validation result
        /// </summary>
        /// <param name="wcf">A WCF data contract representing the client's Indian status</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>A WCF data contract showing whether the IndianStatus data contract was valid</returns>
        public WCFValidationResult Update(IndianStatus wcf, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            var ef = new HIFIS_IndianStatus();
            // Errors from the lookup, mapping or save all end up in the result rather than
            // propagating.
            try
            {
                //locate the object first
                ef = drIndianStatus.GetByID(wcf.IndianStatusID);
                //then let the mapper update it with the new values
                ef = IndianStatusMapper.ToEF(ef, wcf, authentication);
                drIndianStatus.Update(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Removes an IndianStatus from the database and returns a validation result
        /// </summary>
        /// <param name="wcf">A WCF data contract representing the client's Indian status</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>A WCF data contract showing whether the IndianStatus data contract was valid</returns>
        public WCFValidationResult Remove(IndianStatus wcf, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            try
            {
                // Only IndianStatusID is used to find the row; the other contract fields play no
                // part in the removal.
                var ef = drIndianStatus.GetByID(wcf.IndianStatusID);
                drIndianStatus.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        internal WCFValidationResult UpdateClient(int clientID, short aboriginalIndicatorID, Authentication authentication)
        {
            // The client lookup sits outside the try, so an exception it raises reaches the
            // caller. A null client instead fails at the assignment below, inside the try, and
            // comes back in the result.
            var hifisClient = drClients.GetByID(clientID);
            var result = new WCFValidationResult(false);

            try
            {
                hifisClient.AboriginalIndicatorID = aboriginalIndicatorID;
                drClients.Update(hifisClient);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Return a list of the Indian status band types
        /// </summary>
        /// <param name="ProvinceID">Provice Identifier used for filtering band lists</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>The bandtype list</returns>
        public List<BandType> GetBandTypes(int ProvinceID, Authentication authentication)
        {
            List<BandType> bandtype = null;
            // ToList ends the repository query before the mapper runs, so mapping happens on
            // loaded rows. A province with no bands gives an empty list, not null.
            bandtype = drBandTypes.Get(r => r.ProvinceID == ProvinceID).ToList().Select(r => IndianStatusMapper.ToWCF(r, authentication)).ToList();
            return bandtype;
        }

        /// <summary>
        /// Return a list of the Indian status home reserve types
        /// </summary>
        /// <param name="ProvinceID">Provice Identifier used for filtering home reserves lists</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>the home reserve type list</returns>
        public List<HomeReserveType> GetHomeReserveTypes(int ProvinceID, Authentication authentication)
        {
            List<HomeReserveType> homereservetype = null;
            // The same pattern as the band list applies: the query is filtered by province and
            // materialised before mapping, and there is an empty list when nothing matches.
            homereservetype = drHomeReserveTypes.Get(r => r.ProvinceID == ProvinceID).ToList().Select(r => IndianStatusMapper.ToWCF(r, authentication)).ToList();
            return homereservetype;
        }
    }
}
