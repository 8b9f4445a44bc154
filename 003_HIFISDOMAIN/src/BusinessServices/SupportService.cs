/*
 * Gathers support operations behind ISupportService: user profile lookup and deletion, city,
 * province and user lists, mailing-list and message recipients, client merge checks and merges,
 * cluster merges, index rebuilds, and deletion of a client's service by type. Almost every method
 * builds a new SupportBusinessRules, or another rules class, from this service's UnitOfWork and
 * returns its result directly. The methods wrapped in try/catch report failures through
 * ErrorCollector. GetReadOnlyVitals then returns null, while the others rethrow. DeleteService has
 * its own logic, choosing a rules class by a numeric service type.
 */
using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.ServiceModel.Web;
using HIFIS.ENUMS.CommonClasses;
using System.Net;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessServices
{
	public  class SupportService : BaseService, ISupportService
	{
		public ClientReadOnlyVitals GetReadOnlyVitals(int pClientID, Authentication authentication)
		{
			#region *** Parameters ***
			int clientID = pClientID;
			#endregion
			#region *** Locals ***
			ClientReadOnlyVitals readOnly = null;
			// The rules object is created before the try block, so an exception from its
			// constructor is not caught by the handler below.
			ClientVitalsBusinessRules vitalBusinessRules = new ClientVitalsBusinessRules(this.UnitOfWork);
			#endregion

			// When the rules call throws, the exception goes to ErrorCollector and is swallowed,
			// and readOnly stays null. A null return may therefore mean the lookup failed.
			try
			{
				readOnly = vitalBusinessRules.GetReadOnlyVitals(clientID,authentication);
			}
			catch(Exception exc)
			{
				ErrorCollector(exc, authentication);
			}
			return readOnly;
		}

        /// <summary>
        /// The contract object is always new; only its SideMenuList is filled, from GetSideMenuList
        /// with the route and parameters as given.
        /// </summary>
        public SideMenuListContract GetSideMenu(List<SideMenuParameter> pParameters, string RouteUri, Authentication authentication)
        {
            SideMenuListContract list = new SideMenuListContract();
            list.SideMenuList = GetSideMenuList(pParameters, RouteUri, authentication);

            return list;
        }
		public UserProfile GetUserProfileBy(object pUserID, Authentication authentication)
		{
			#region *** Locals ***
			UserProfile profile = new UserProfile();
			SupportBusinessRules supportBusinessRules = new SupportBusinessRules(this.UnitOfWork);
			#endregion
			try
			{
				int intUserID = 0;
					// Chooses the profile lookup by the runtime type of pUserID. A boxed Guid goes
					// to the Guid overload. Anything whose ToString parses as an int, for example
					// 42 or "42", goes to the int overload. Everything else, such as "abc", goes
					// to the string overload. A Guid passed in string form contains hyphens, fails
					// int parsing, and so lands in the string overload.
					if (pUserID.GetType() == typeof(Guid))
					{
						profile = supportBusinessRules.GetUserProfile((Guid)pUserID, authentication);
						return profile;
					}
                    else if (int.TryParse(pUserID.ToString(), out intUserID))
					{
						profile = supportBusinessRules.GetUserProfile(intUserID, authentication);
						return profile;
					}
					else
					{
						profile = supportBusinessRules.GetUserProfile(pUserID.ToString(), authentication);
						return profile;
					}
			}
			catch(Exception exc)
			{
				ErrorCollector(exc, authentication);
				// A bare throw keeps the original stack trace after ErrorCollector has recorded
				// the exception. This includes the NullReferenceException raised at GetType when
				// pUserID is null.
				throw;
			}
		}

		public UserProfile GetUserProfileByEmail(string pEmail, Authentication authentication)
		{
			#region *** Locals ***
			UserProfile profile = new UserProfile();
			SupportBusinessRules supportBusinessRules = new SupportBusinessRules(this.UnitOfWork);
			#endregion
			try
			{
                // Email and user-name lookups both call the same string overload of
                // GetUserProfile, so the rules layer alone decides how the text is matched.
                profile = supportBusinessRules.GetUserProfile(pEmail, authentication);
			}
			catch (Exception exc)
			{
				ErrorCollector(exc, authentication);
				throw;
			}
			return profile;
		}

		public UserProfile GetUserProfileByUserName(string pUserName, Authentication authentication)
		{
			#region *** Locals ***
			UserProfile profile = new UserProfile();
			SupportBusinessRules supportBusinessRules = new SupportBusinessRules(this.UnitOfWork);
			#endregion
			try
			{
                // Identical call to the one in GetUserProfileByEmail; only the parameter name
                // differs.
                profile = supportBusinessRules.GetUserProfile(pUserName, authentication);
			}
			catch (Exception exc)
			{
				ErrorCollector(exc, authentication);
				throw;
			}
			return profile;
		}

		public WCFValidationResult DeleteUserProfileByGuid(Guid pUserID, Authentication authentication)
		{
			#region *** Locals ***
			WCFValidationResult profile = new WCFValidationResult(false);
			SupportBusinessRules supportBusinessRules = new SupportBusinessRules(this.UnitOfWork);
			#endregion
			try
			{
				// The delete call takes only the Guid; authentication is used here just for error
				// reporting.
				profile = supportBusinessRules.DeleteUserProfile(pUserID);
			}
			catch (Exception exc)
			{
				ErrorCollector(exc, authentication);
				throw;
			}
			return profile;
		}

		public WCFValidationResult DeleteUserProfileByUserName(string pUserName, Authentication authentication)
		{
			#region *** Locals ***
			WCFValidationResult profile = new WCFValidationResult(false);
			SupportBusinessRules supportBusinessRules = new SupportBusinessRules(this.UnitOfWork);
			#endregion
			try
			{
                // Same pattern as the Guid variant: the rules result replaces the initial result,
                // and a failure is reported then rethrown.
                profile = supportBusinessRules.DeleteUserProfile(pUserName);
			}
			catch (Exception exc)
			{
				ErrorCollector(exc, authentication);
				throw;
			}
			return profile;
		}
		/// <summary>
		/// The list lookups from here down construct a new SupportBusinessRules per call and have
		/// no try/catch. Their exceptions reach the caller without going through ErrorCollector.
		/// </summary>
		public List<ListItem> GetCityList(short ProvinceID, Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetCityList(ProvinceID, authentication);
		}
        public List<ListItem> GetAvailableGeoCityList(short ProvinceID, short GeoID, Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetAvailableGeoCityList ( ProvinceID,  GeoID,  authentication);
        }
        public List<ListItem> GetGeoCityList(short GeoID, Authentication authentication)
		{
			SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetGeoCityList(GeoID, authentication);
		}
		public List<ListItem> GetProvinceList(short CountryID, Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetProvinceList(CountryID,authentication);
		}
		public int GetPersonIDByClientID(int clientId, Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetPersonIDByClientID(clientId);
		}
		public List<ListItem> GetUserList(Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetUserList(authentication);
		}
        public List<ListItem> GetActiveUsersByCluster(Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            // The cluster and organization variants differ only in which rules method selects the
            // active users.
            return support.GetActiveUsersByCluster(authentication);
        }
        public List<ListItem> GetActiveUsersByOrganization(Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetActiveUsersByOrganization(authentication);
        }

        public List<ListItem> GetMessageRecipients(int messageID, Authentication authentication)
        {
            // Each messaging lookup passes its single ID and authentication straight through.
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetMessageRecipients(messageID, authentication);
        }

        public List<ListItem> GetMailingListMembers(int mailListID, Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetMailingListMembers(mailListID, authentication);
        }

        public List<ListItem> GetActiveMailingListsByUser(int userID, Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetActiveMailingListsByUser(userID, authentication);
        }

        public Boolean UpdateAgeValues(UnAuthenticatedAppToken token)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            // The rules call receives no arguments, so nothing from the token or any user context
            // reaches it.
            return support.UpdateAgeValues();
        }

        public WCFValidationResult MergeDuplicateClients(MergeClients clients, Authentication authentication)
		{
			#region *** Locals ***
			WCFValidationResult validationResults = new WCFValidationResult(false);
			SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
			#endregion

			try
			{
				#region *** Perform service function to merge clients ***
				// The merge runs as one rules call. A failure is reported and rethrown instead of
				// the initial result being returned.
				validationResults = support.MergeClientSP(clients, authentication);
				#endregion

			}
			catch (Exception exc)
			{
				ErrorCollector(exc, authentication);
				throw;
			}
			return validationResults;
		}

		/// <summary>
		/// The conflict checks take toClientID before fromClientID and pass them to the rules calls
		/// in that same order.
		/// </summary>
		public Boolean GetBookinConflicts(int toClientID, int fromClientID, Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetBookinConflicts(toClientID, fromClientID, authentication);
		}

		public Boolean GetFamilyConflicts(int toClientID, int fromClientID, Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetFamilyConflicts(toClientID, fromClientID, authentication);
		}

		public MergeConflicts GetStayHistoryConflicts(int toClientID, int fromClientID, Authentication authentication)
		{
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetStayHistoryConflicts(toClientID, fromClientID, authentication);
		}
        public List<Services> GetClientServicesList(int clientID, List<short> serviceTypeIDs, Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            // serviceTypeIDs is forwarded as given; how an empty list is treated is left to the
            // rules layer.
            return support.GetClientServicesList(clientID, serviceTypeIDs, authentication);
        }
        public List<int> GetUsedServiceTypes(int clientID, Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            return support.GetUsedServiceTypes(clientID, authentication);
        }

        public WCFValidationResult MergeClusters(int FromClusterID, int ToClusterID, bool MaintainClusterYN, Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);

            // MaintainClusterYN is forwarded unchanged along with the source and target cluster
            // IDs.
            return support.MergeClusters(FromClusterID, ToClusterID, MaintainClusterYN, authentication);
        }

        /// <summary>
        /// Routes the delete to the rules class matched to the given numeric service type, builds
        /// it fresh from this UnitOfWork, and returns that class's result. For example, serviceType
        /// 32 creates StorageBusinessRules and calls DeleteStorageService(serviceID,
        /// authentication).
        /// </summary>
        public WCFValidationResult DeleteService(short serviceType, int serviceID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            switch (serviceType)
            {
                case 38:
                    {
                        CaseManagementBusinessRules br = new CaseManagementBusinessRules(this.UnitOfWork);

                        result = br.DeleteCaseService(serviceID, authentication);

                        break;
                    }
                case 36:
                    {
                        FoodBanksBusinessRules br = new FoodBanksBusinessRules(this.UnitOfWork);

                        result = br.DeleteFoodBanksService(serviceID, authentication);

                        break;
                    }

                case 31:
                    {

                        GoodsAndServicesBusinessRules br = new GoodsAndServicesBusinessRules(this.UnitOfWork);

                        result = br.DeleteGoodsAndServicesService(serviceID, authentication);

                        break;
                    }
                // This type is matched but makes no rules call, so the initial result is returned
                // without any messages.
                case 42:
                    break;
                case 35:
                    {
                        HousePlacementBusinessRules br = new HousePlacementBusinessRules(this.UnitOfWork);

                        result = br.DeletePlacementService(serviceID, authentication);

                        break;
                    }

                case 43:
                    {
                        HouseRetentionBusinessRules br = new HouseRetentionBusinessRules(this.UnitOfWork);

                        result = br.DeleteHLPService(serviceID, authentication);

                        break;
                    }

                case 40:
                    {
                        HousingUnitBusinessRules br = new HousingUnitBusinessRules(this.UnitOfWork);

                        result = br.DeleteSubsidyService(serviceID, authentication);


                        break;
                    }
                case 33:
                    {
                        ReservationBusinessRules br = new ReservationBusinessRules(this.UnitOfWork);

                        result = br.DeleteReservationService(serviceID, authentication);

                        break;
                    }
                case 39:
                    {
                        SPDATBusinessRules br = new SPDATBusinessRules(this.UnitOfWork);

                        result = br.DeleteSPDATService(serviceID, authentication);


                        break;
                    }
                case 1:
                    {
                        AdmissionsBusinessRules br = new AdmissionsBusinessRules(this.UnitOfWork);

                        result = br.DeleteStayService(serviceID, authentication);

                        break;

                    }
                case 32:
                    {
                        StorageBusinessRules br = new StorageBusinessRules(this.UnitOfWork);

                        result = br.DeleteStorageService(serviceID, authentication);

                        break;
                    }

                case 34:
                    {
                        TurnawaysBusinessRules br = new TurnawaysBusinessRules(this.UnitOfWork);

                        result = br.DeleteTurnawaysService(serviceID, authentication);

                        break;
                    }


                case 41:
                    {
                        VATBusinessRules br = new VATBusinessRules(this.UnitOfWork);


                        result = br.DeleteVATService(serviceID, authentication);

                        break;

                    }

                case 44:
                    {
                        DiversionBusinessRules br = new DiversionBusinessRules(this.UnitOfWork);

                        result = br.DeleteDiversionService(serviceID, authentication); ;
                        break;
                    }


                // Any type without a case, such as 99, gets an Error code and has the
                // UnknownService label added to the initial result's messages.
                default:
                    result.ValidationResultCode = ValidationResultCode.Error;
                    result.ValidationMessages.Add(Labels.UnknownService);
                    break;
            }
            IncomingWebRequestContext request = WebOperationContext.Current.IncomingRequest;
			WebHeaderCollection headers = request.Headers;
			return result;
		}

        public WCFValidationResult RebuildIndex(Authentication authentication)
        {
            SupportBusinessRules support = new SupportBusinessRules(this.UnitOfWork);
            // Index rebuilding is delegated as a whole. The method adds no error handling, so
            // exceptions from the rules layer reach the caller directly.
            return support.RebuildIndex(authentication);
        }

    }
}
