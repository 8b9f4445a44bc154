/*
 * Provides the outreach business rules for encampments, the clients placed in them, their
 * demographics and outreach services shown on a map or in paged lists. Each call builds an
 * IQueryable through a repository, narrows it by the caller's current cluster or organization, and
 * passes it through one of the private filter helpers. Paged methods then count, order, page and
 * project the rows into contract objects. Write methods map contract objects onto entities, stage
 * the changes in repositories that share a single unit of work, and commit with one SaveChanges
 * call. They report errors through a WCFValidationResult instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;
using Enums = HIFIS.ENUMS.CommonClasses;
namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Domain rules for outreach, built on the unit of work handed to BaseBusinessRules; read
    /// methods return contract objects and write methods return a WCFValidationResult whose
    /// ObjectID is set only after a successful save.
    /// </summary>
    internal class OutreachBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// The repositories all wrap the same unit of work, so entities staged through any of them
        /// are committed together by a single UnitOfWork.SaveChanges call.
        /// </summary>
        private DataRepository<HIFIS_Encampments> drEncampments = null;
        private DataRepository<HIFIS_Addresses> drAddresses = null;
        private DataRepository<HIFIS_Encampments_Clients> drEncClients = null;
        private DataRepository<HIFIS_Services> drServices = null;
        private DataRepository<HIFIS_Addresses_GeoRegion> drAddressesGeoRegion = null;

        public OutreachBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            // Each repository is created once per instance with the unit of work passed in, which
            // keeps the repositories bound to the same change set.
            drEncampments = new DataRepository<HIFIS_Encampments>(unitOfWork);
            drAddresses = new DataRepository<HIFIS_Addresses>(unitOfWork);
            drEncClients = new DataRepository<HIFIS_Encampments_Clients>(unitOfWork);
            drServices = new DataRepository<HIFIS_Services>(unitOfWork);
            drAddressesGeoRegion = new DataRepository<HIFIS_Addresses_GeoRegion>(unitOfWork);
        }

        /**
         * Encampments
         */
        internal Encampment GetEncampment(int encampmentID, Authentication authentication)
        {
            // Loads the encampment by primary key and lets OutreachMapper build the full contract
            // object, passing the authentication along to the mapper.
            HIFIS_Encampments ef = drEncampments.GetByID(encampmentID);
            Encampment wcf = OutreachMapper.ToWCFEncampment(ef, authentication);
            return wcf;
        }
        //Get list of encampments based on filters
        internal PagedList<Encampment> GetEncampmentList(EncampmentFilter filter, Pagination pagination, Authentication authentication)
        {
            // Encampments are limited to the caller's current cluster, and FullCount is taken
            // before any filter so it reports every encampment in that cluster.
            IQueryable<HIFIS_Encampments> query = drEncampments.Get(e => e.ClusterID == authentication.CurrentClusterID);
            PagedList<Encampment> pList = new PagedList<Encampment>()
            {
                FullCount = query.Count(),
                FilteredCount = 0,
                List = new List<Encampment>()
            };

            // applyEncFilters may add an ordering; FilteredCount is taken after it, so it reflects
            // the type, population and active filters only.
            query = applyEncFilters(query, filter);

            pList.FilteredCount = query.Count();
            // Skip in LINQ to Entities needs an ordered query, so newest-first by CreatedDate is
            // used whenever applyEncFilters applied no ordering (no filter, no order column, or no
            // direction).
            if (filter == null || Helper.IsEmptyOrNull(filter.OrderColumn) || !filter.OrderDescending.HasValue)
                query = query.OrderByDescending(e => e.CreatedDate);
            // Paging passes over pagination.Page rows and takes pagination.Take rows. IsActive is
            // computed in the query: a camp that started yesterday and has no DateEnd is active,
            // and one whose DateEnd was yesterday is not.
            pList.List = query.Skip(pagination.Page).Take(pagination.Take).Select(e => new Encampment()
            {
                EncampmentID = e.EncampmentID,
                EncampmentName = e.EncampmentName,
                EncampmentLocationTypeID = e.EncampmentLocationTypeID,
                ClientCount = (short)e.HIFIS_Encampments_Clients.Count,
                AnonymousCount = e.AnonymousCount,
                IsActive = e.DateStart <= DateTime.Now && (e.DateEnd >= DateTime.Now || e.DateEnd == null)
            }).ToList();

            return pList;
        }

        //Get list of map info based on filters
        internal List<EncampmentsMapInfo> GetMapInfoList(EncampmentFilter filters, Authentication authentication)
        {
            // Only encampments in the current cluster that have a latitude or a longitude are
            // mapped. Either coordinate is enough here, unlike the service map, which requires
            // both.
            IQueryable<HIFIS_Encampments> query = drEncampments.Get(h => h.ClusterID == authentication.CurrentClusterID && (h.HIFIS_Addresses.Latitude != null || h.HIFIS_Addresses.Longitude != null));
            query = applyEncFilters(query, filters);

            // ToList runs the projection in the database; the EncampmentsMapInfo objects are then
            // built in memory from the anonymous rows, one per encampment.
            var result = query.Select(u => new
            {
                encampmentID = u.EncampmentID,
                longitude = u.HIFIS_Addresses.Longitude,
                latitude = u.HIFIS_Addresses.Latitude,
                encampmentLocationType = u.EncampmentLocationTypeID,
                isActive = (u.DateStart <= DateTime.Now && (u.DateEnd >= DateTime.Now || u.DateEnd == null))
            }).ToList();
            List<EncampmentsMapInfo> returnList = new List<EncampmentsMapInfo>();
            foreach (var u in result)
            {
                returnList.Add(new EncampmentsMapInfo()
                {
                    EncampmentID = u.encampmentID,
                    Longitude = u.longitude,
                    Latitude = u.latitude,
                    EncampmentLocationTypeID = u.encampmentLocationType,
                    IsActive = u.isActive
                });
            }
            return returnList;
        }

        //Get a single encampments pin info based on primary key
        internal Encampment GetPinInfo(int encampmentID, Authentication authentication)
        {
            // Builds the small pin popup for one encampment, choosing NameE or NameF of its
            // location type through LanguagePicker and counting its linked clients.
            HIFIS_Encampments eef = drEncampments.GetByID(encampmentID);

            Encampment ewcf = new Encampment()
            {
                EncampmentID = eef.EncampmentID,
                EncampmentName = eef.EncampmentName,
                EncampmentLocationTypeID = eef.EncampmentLocationTypeID,
                EncampmentLocationTypeName = Mappers.BaseTableMapper.LanguagePicker(eef.HIFIS_EncampmentLocationTypes.NameE, eef.HIFIS_EncampmentLocationTypes.NameF, authentication),
                Description = eef.Description,
                IsActive = (eef.DateStart <= DateTime.Now && (eef.DateEnd >= DateTime.Now || eef.DateEnd == null)),
                ClientCount = (short)eef.HIFIS_Encampments_Clients.Count(),
                AnonymousCount = eef.AnonymousCount
            };

            return ewcf;
        }

        /**
         * Encampment Management
         */
        internal WCFValidationResult CreateEncampment(Encampment wcf, Authentication authentication)
        {
            // Validation fills vr; nothing is written when it fails, and vr is returned as the
            // validator left it.
            WCFValidationResult vr = new WCFValidationResult(false);
            if (Classes.DataObjectValidator.TryValidate(wcf, ref vr))
            {
                try
                {
                    HIFIS_Encampments ef = new HIFIS_Encampments();
                    // The mapper copies the contract fields onto a new entity, and a new address
                    // entity built from wcf.Address is attached, so both are inserted by the
                    // single save below.
                    ef = OutreachMapper.ToEFEncampment(ef, wcf, authentication);
                    ef.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.Address, authentication);

                    drEncampments.Add(ef);
                    UnitOfWork.SaveChanges();
                    // After SaveChanges the generated key is present on the entity and is returned
                    // to the caller as ObjectID.
                    vr.ObjectID = ef.EncampmentID;
                }
                catch (Exception e)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
                }
            }
            return vr;
        }

        /// <summary>
        /// Updates an encampment and its address in place and, when region IDs are supplied,
        /// replaces the address's geo region links.
        /// </summary>
        internal WCFValidationResult UpdateEncampment(Encampment encampment, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(encampment, ref vr))
            {
                try
                {
                    HIFIS_Encampments Eef = drEncampments.GetByID(encampment.EncampmentID);

                    // The address is loaded through the encampment's AddressID so the mapper can
                    // overwrite the existing row instead of creating a new one.
                    HIFIS_Addresses Aef = drAddresses.GetByID(Eef.AddressID);
                    Eef = OutreachMapper.ToEFEncampment(Eef, encampment, authentication);
                    OutreachMapper.ToEncampmentAddressEF(encampment.Address, ref Aef, authentication);
                    // A null GeoRegionIDs list leaves the current links untouched, while an empty
                    // list removes them all and adds none.
                    if (encampment.Address != null && encampment.Address.GeoRegionIDs != null)
                    {
                        // Existing links are removed first so the new set replaces them. For
                        // example, links {4, 9} with GeoRegionIDs {9, 12} end as {9, 12}.
                        drAddressesGeoRegion.RemoveAll(g => g.AddressID == Aef.AddressID);
                        List<HIFIS_Addresses_GeoRegion> geoRegions = encampment.Address.GeoRegionIDs.Select(g => Mappers.PlaceMapper.ToEF_GR(encampment.Address, g, authentication)).ToList();
                        drAddressesGeoRegion.Add(geoRegions);
                    }
                    

                    drAddresses.Update(Aef);
                    drEncampments.Update(Eef);

                    // Address, encampment and geo region changes are committed in one SaveChanges,
                    // so a failure saves none of them and is reported through vr by the catch.
                    UnitOfWork.SaveChanges();
                    vr.ObjectID = Eef.EncampmentID;
                }
                catch (Exception e)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
                }
            }
            return vr;
        }

        /**
         * Encampment Clients
         */
        internal PagedList<EncampmentClient> GetEncampmentClients(EncampmentFilter filter, Pagination pagination, Authentication authentication)
        {
            // Rows are taken for the encampment named in the filter, then narrowed by visibility
            // before FullCount is read, so hidden clients are left out of both counts.
            IQueryable<HIFIS_Encampments_Clients> query = drEncClients.Get(e => e.EncampmentID == filter.EncampmentID);
            // Users without the Client_Hide right see only clients whose IsStealthYN is "N".
            bool hasAcces = Helper.HasRight(authentication.CurrentOrgID, (int)Enums.UserRights.Client_Hide, authentication);

            if (!hasAcces)
            {
                query = query.Where(e => e.HIFIS_Clients.IsStealthYN.Equals("N"));
            }
            PagedList<EncampmentClient> pList = new PagedList<EncampmentClient>()
            {
                FullCount = query.Count(),
                FilteredCount = 0,
                List = new List<EncampmentClient>()
            };

            // Search text and ordering come from applyEncClientsFilter; FilteredCount reflects the
            // search only.
            query = applyEncClientsFilter(query, filter, authentication);

            pList.FilteredCount = query.Count();
            // Without a usable ordering the rows are sorted by EncampmentsClientID, oldest link
            // first, so that Skip has an ordered query to work on.
            if (filter == null || Helper.IsEmptyOrNull(filter.OrderColumn) || !filter.OrderDescending.HasValue)
                query = query.OrderBy(e => e.EncampmentsClientID);
            // Each row exposes the person's name, gender type, current age and StillPresentYN for
            // the client linked to the encampment.
            pList.List = query.Skip(pagination.Page).Take(pagination.Take).Select(e => new EncampmentClient()
            {
                ClientID = e.ClientID,
                FirstName = e.HIFIS_Clients.HIFIS_People.FirstName,
                LastName = e.HIFIS_Clients.HIFIS_People.LastName,
                GenderTypeID = e.HIFIS_Clients.HIFIS_People.GenderTypeID,
                Age = e.HIFIS_Clients.HIFIS_People.CurrentAge,
                StillPresentYN = e.StillPresentYN
            }).ToList();


            return pList;
        }

        /// <summary>
        /// Only AnonymousCount is copied from the contract before BaseTableMapper.ToEF is applied;
        /// the cast back is needed because ToEF's result is stored in a HIFIS_Encampments variable.
        /// </summary>
        internal WCFValidationResult UpdateEncAnonCount(Encampment wcf, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            try
            {
                HIFIS_Encampments ef = drEncampments.GetByID(wcf.EncampmentID);
                ef.AnonymousCount = wcf.AnonymousCount;
                ef = (HIFIS_Encampments)Mappers.BaseTableMapper.ToEF(ef, wcf, authentication);


                drEncampments.Update(ef);
                UnitOfWork.SaveChanges();
                vr.ObjectID = ef.EncampmentID;
            }
            catch (Exception e)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
            }

            return vr;
        }

        /// <summary>
        /// Links each listed client to the encampment, skipping pairs that already exist in the
        /// store, so posting the same IDs again adds no rows.
        /// </summary>
        internal WCFValidationResult InsertEncClients(List<int> clientIDs, int encampmentID, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            HIFIS_Encampments_Clients ef = new HIFIS_Encampments_Clients();
            try
            {
                foreach (int client in clientIDs)
                {
                    if(!(drEncClients.Get().Where(c => c.EncampmentID == encampmentID && c.ClientID == client).Any()))
                    {
                        // New links start with StillPresentYN "Y", the creation time and the
                        // calling user as CreatedBy.
                        ef = new HIFIS_Encampments_Clients()
                        {
                            ClientID = client,
                            EncampmentID = encampmentID,
                            CreatedDate = DateTime.Now,
                            StillPresentYN = "Y",
                            CreatedBy = authentication.userID
                        };
                        drEncClients.Add(ef);
                    }
                        
                }
                // All new links are saved together after the loop, so an exception in the save
                // leaves none of them committed and is reported through vr.
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
            }
            return vr;
        }

        /// <summary>
        /// Deletes the link between one client and one encampment, taking the first matching row
        /// and committing at once.
        /// </summary>
        internal WCFValidationResult RemoveEncClient(int encampmentID, int clientID, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            HIFIS_Encampments_Clients encClient;
            try
            {
                encClient = drEncClients.Get().Where(g => g.EncampmentID == encampmentID && g.ClientID == clientID).FirstOrDefault();
                drEncClients.Remove(encClient);

                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref vr, e);
            }
            return vr;
        }

        /**
         *  Encampment Client Demographics
         */
        internal EncampmentClientDemographics GetClientEncDemos(int encampmentID, Authentication authentication)
        {
            // Counts the demographics of the clients linked to one encampment; the links are
            // loaded into memory first and every count below runs over that list.
            WCFValidationResult vr = new WCFValidationResult(false);
            EncampmentClientDemographics wcf = new EncampmentClientDemographics();
            try
            {
                List<HIFIS_Encampments_Clients> encClients = drEncClients.Get().Where(g => g.EncampmentID == encampmentID).ToList();
                HIFIS_Encampments ef = drEncampments.GetByID(encampmentID);
                // Gender type 1 and 2 each get their own count and every other value falls into
                // the other count, so the three counts add up to the number of linked clients.
                wcf.ClientDemoMaleCount = (short)encClients.Where(e => e.HIFIS_Clients.HIFIS_People.GenderTypeID == 1).Count();
                wcf.ClientDemoFemaleCount = (short)encClients.Where(e => e.HIFIS_Clients.HIFIS_People.GenderTypeID == 2).Count();
                wcf.ClientDemoOtherCount = (short)encClients.Where(e => e.HIFIS_Clients.HIFIS_People.GenderTypeID != 2 && e.HIFIS_Clients.HIFIS_People.GenderTypeID != 1).Count();
                // Age bands: at most YouthAge is child or youth, above YouthAge and below
                // SeniorAge is adult, at or above SeniorAge is senior. With YouthAge 24 and
                // SeniorAge 65, ages 24, 25 and 65 fall into youth, adult and senior.
                wcf.ClientDemoChildYouthCount = (short)encClients.Where(e => e.HIFIS_Clients.HIFIS_People.CurrentAge <= authentication.YouthAge).Count();
                wcf.ClientDemoAdultCount = (short)encClients.Where(e => e.HIFIS_Clients.HIFIS_People.CurrentAge > authentication.YouthAge && e.HIFIS_Clients.HIFIS_People.CurrentAge < authentication.SeniorAge).Count();
                wcf.ClientDemoSeniorCount = (short)encClients.Where(e => e.HIFIS_Clients.HIFIS_People.CurrentAge >= authentication.SeniorAge).Count();
                // Indicator 1 goes to the non-aboriginal count, 7 to the unknown count, and any
                // other non-null value to the aboriginal count; a client with a null indicator is
                // counted in none of the three.
                wcf.ClientDemoNonAboriginalCount = (short)encClients.Where(e => e.HIFIS_Clients.AboriginalIndicatorID == 1).Count();
                wcf.ClientDemoUnknownAboriginalCount = (short)encClients.Where(e => e.HIFIS_Clients.AboriginalIndicatorID == 7).Count();
                wcf.ClientDemoAboriginalCount = (short)encClients.Where(e => e.HIFIS_Clients.AboriginalIndicatorID != null && e.HIFIS_Clients.AboriginalIndicatorID != 7 && e.HIFIS_Clients.AboriginalIndicatorID != 1).Count();
                // Only "Y" counts as disabled; every other value of DisabilityYN counts as
                // non-disabled.
                wcf.ClientDemoDisabledCount = (short)encClients.Where(e => e.HIFIS_Clients.DisabilityYN.Equals("Y")).Count();
                wcf.ClientDemoNonDisabledCount = (short)encClients.Where(e => !e.HIFIS_Clients.DisabilityYN.Equals("Y")).Count();
            }
            catch (Exception e)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
            }
            return wcf;
        }

        /// <summary>
        /// Anonymous demographics are stored on the encampment row itself, so they are read by
        /// mapping that single entity with OutreachMapper.ToWCFDemos.
        /// </summary>
        internal EncampmentAnonDemographics GetAnonEncDemos(int encampmentID, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            EncampmentAnonDemographics wcf = new EncampmentAnonDemographics();
            try
            {
                HIFIS_Encampments ef = drEncampments.GetByID(encampmentID);
                wcf = OutreachMapper.ToWCFDemos(wcf, ef);
            }
            catch (Exception e)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
            }
            return wcf;
        }

        /// <summary>
        /// Copies the anonymous demographic fields onto the stored encampment through ToEFDemos,
        /// then applies BaseTableMapper.ToEF before the update is saved.
        /// </summary>
        internal WCFValidationResult UpdateEncDemos(Encampment wcf, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            try
            {
                HIFIS_Encampments ef = drEncampments.GetByID(wcf.EncampmentID);
                ef = OutreachMapper.ToEFDemos(ef, wcf);
                ef = (HIFIS_Encampments)Mappers.BaseTableMapper.ToEF(ef, wcf, authentication);


                drEncampments.Update(ef);
                UnitOfWork.SaveChanges();
                vr.ObjectID = ef.EncampmentID;
            }
            catch (Exception e)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
            }

            return vr;
        }

        /// <summary>
        /// True when a link row exists for the pair, whatever its StillPresentYN value.
        /// </summary>
        internal bool IsClientInEnc(int clientID, int encampmentID, Authentication authentication)
        {
            return drEncClients.Get().Where(e => e.EncampmentID == encampmentID && e.ClientID == clientID).Any();
        }

        /// <summary>
        /// Flips a client's still-present flag within an encampment and stamps who changed it and
        /// when.
        /// </summary>
        public WCFValidationResult ToggleIsClientStillPresent(int clientID, int encampmentID, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);

            HIFIS_Encampments_Clients encClient = drEncClients.Get().Where(encClient => (encClient.EncampmentID == encampmentID && encClient.ClientID == clientID)).FirstOrDefault();

            // "Y" becomes "N"; any other value, including "N", becomes "Y".
            encClient.StillPresentYN = encClient.StillPresentYN == "Y" ? "N" : "Y";
            encClient.LastUpdatedBy = authentication.userID;
            encClient.LastUpdatedDate = DateTime.Now;

            try
            {
                drEncClients.Update(encClient);
                UnitOfWork.SaveChanges();
                // ObjectID here is the key of the link row, not of the encampment.
                vr.ObjectID = encClient.EncampmentsClientID;
            }
            catch (Exception e)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref vr, e);
            }

            return vr;
        }

        /**
         * Outreach Service Methods
         */
        //Get map info list based on filters
        internal List<OutreachServiceMapInfo> GetSvcMapInfoList(OutreachServiceFilter filters, Authentication authentication)
        {
            // Only services owned by the caller's current organization that have an address with
            // both longitude and latitude are mapped.
            IQueryable<HIFIS_Services> query = drServices.Get(h => h.OrganizationID == authentication.CurrentOrgID && (h.HIFIS_Addresses != null && h.HIFIS_Addresses.Longitude != null && h.HIFIS_Addresses.Latitude != null));
            query = applySvcFilters(query, filters);

            // The projection runs in the database through ToList, and the OutreachServiceMapInfo
            // objects are then built in memory, one per row.
            var result = query.Select(u => new
            {
                ServiceID = u.ServiceID,
                longitude = u.HIFIS_Addresses.Longitude,
                latitude = u.HIFIS_Addresses.Latitude,
                ServiceTypeID = u.ServiceTypeID,
                isActive = (u.DateStart <= DateTime.Now && (u.DateEnd >= DateTime.Now || u.DateEnd == null))
            }).ToList();
            List<OutreachServiceMapInfo> returnList = new List<OutreachServiceMapInfo>();
            foreach (var u in result)
            {
                returnList.Add(new OutreachServiceMapInfo()
                {
                    ServiceID = u.ServiceID,
                    Longitude = u.longitude,
                    Latitude = u.latitude,
                    ServiceTypeID = u.ServiceTypeID,
                    IsActive = u.isActive
                });
            }

            return returnList;
        }
        //Get a single service's pin info based on primary key
        internal OutreachServices GetSvcPinInfo(int serviceID, Authentication authentication)
        {
            // Builds the pin popup for one service by primary key.
            HIFIS_Services sef = drServices.GetByID(serviceID);

            OutreachServices swcf = new OutreachServices()
            {
                ServiceID = sef.ServiceID,
                ProvidedServiceID = sef.ServiceTypeID == (int)Enums.ServiceTypes.Goods && sef.HIFIS_GoodsActivities.Any(ga => ga.ServiceID == sef.ServiceID) ? sef.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.ServiceID == sef.ServiceID).GoodsActivitiesID : sef.ServiceTypeID == (int)Enums.ServiceTypes.GroupActivities && sef.HIFIS_GroupActivities.Any(ga => ga.ServiceID == sef.ServiceID) ? sef.HIFIS_GroupActivities.FirstOrDefault(ga => ga.ServiceID == sef.ServiceID).GroupActivityID : (int?)null,
                ServiceTypeID = sef.ServiceTypeID,
                PrimaryClientID = sef.HIFIS_Client_Services.Any(c => c.PrimaryClientYN == "Y") ? sef.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN == "Y").ClientID : (int?)null,
                IsActive = sef.DateStart <= DateTime.Now && (sef.DateEnd >= DateTime.Now || sef.DateEnd == null)
            };

            return swcf;
        }
        //Get a list of services based on filters
        internal PagedList<OutreachServices> GetOutreachServicesList(OutreachServiceFilter filter, Pagination pagination, Authentication authentication)
        {
            // Limited to the current organization's services that have an address with both
            // coordinates, the same set the service map uses; FullCount is taken before filtering.
            IQueryable<HIFIS_Services> query = drServices.Get(s => s.OrganizationID == authentication.CurrentOrgID).Where(s => s.HIFIS_Addresses != null && s.HIFIS_Addresses.Longitude != null && s.HIFIS_Addresses.Latitude != null);
            PagedList<OutreachServices> pList = new PagedList<OutreachServices>()
            {
                FullCount = query.Count(),
                FilteredCount = 0,
                List = new List<OutreachServices>()
            };

            query = applySvcFilters(query, filter);

            pList.FilteredCount = query.Count();
            // Newest-created services come first when applySvcFilters applied no ordering, giving
            // Skip an ordered query.
            if (filter == null || Helper.IsEmptyOrNull(filter.OrderColumn) || !filter.OrderDescending.HasValue)
                query = query.OrderByDescending(e => e.CreatedDate);
            pList.List = query.Skip(pagination.Page).Take(pagination.Take).Select(s => new OutreachServices()
            {
                ServiceID = s.ServiceID,
                ProvidedServiceID = s.ServiceTypeID == (int)Enums.ServiceTypes.Goods && s.HIFIS_GoodsActivities.Any(ga => ga.ServiceID == s.ServiceID) ? s.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.ServiceID == s.ServiceID).GoodsActivitiesID : s.ServiceTypeID == (int)Enums.ServiceTypes.GroupActivities && s.HIFIS_GroupActivities.Any(ga => ga.ServiceID == s.ServiceID) ? (int?)s.HIFIS_GroupActivities.FirstOrDefault(ga => ga.ServiceID == s.ServiceID).GroupActivityID : null,
                ServiceTypeID = s.ServiceTypeID,
                GroupActivityTypeID = s.ServiceTypeID == (int)Enums.ServiceTypes.GroupActivities ? (short?)s.HIFIS_GroupActivities.FirstOrDefault().GroupActivityTypeID : null,
                GeoRegionIDs = s.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Select(g => g.GeoRegionID).ToList(),
                DateStart = s.DateStart,
                DateEnd = s.DateEnd,
                PrimaryClientID = s.HIFIS_Client_Services.Any(c => c.PrimaryClientYN == "Y") ? s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN == "Y").ClientID : (int?)null,
                PrimaryClientFirstName = s.HIFIS_Client_Services.Any(c => c.PrimaryClientYN == "Y") ? s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN == "Y").HIFIS_Clients.HIFIS_People.FirstName : "",
                PrimaryClientLastName = s.HIFIS_Client_Services.Any(c => c.PrimaryClientYN == "Y") ? s.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN == "Y").HIFIS_Clients.HIFIS_People.LastName : "",
                GAClientCount = s.HIFIS_GroupActivities.FirstOrDefault().HIFIS_GroupActivities_Clients.Count() + (s.HIFIS_GroupActivities.FirstOrDefault().AnonymousCount != null ? (int)s.HIFIS_GroupActivities.FirstOrDefault().AnonymousCount : 0),
                IsActive = (s.DateStart <= DateTime.Now && (s.DateEnd >= DateTime.Now || s.DateEnd == null))
            }).ToList();

            return pList;
        }

        /**
         * Filters
         */
        private IQueryable<HIFIS_Services> applySvcFilters(IQueryable<HIFIS_Services> query, OutreachServiceFilter filters)
        {
            // A null filter returns the query unchanged, so callers then apply their default
            // ordering.
            if (filters == null)
                return query;

            if (!Helper.IsEmptyOrNull(filters.ServiceTypeIDs))
            {
                // Keeps services whose type is one of the requested type IDs.
                query = query.Where(s => filters.ServiceTypeIDs.Any(g => g == s.ServiceTypeID));
            }
            if (!Helper.IsEmptyOrNull(filters.GeoIDs))
            {
                // Keeps services whose address is linked to at least one of the requested geo
                // regions.
                query = query.Where(s => s.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(g => filters.GeoIDs.Any(geoIDs => geoIDs == g.GeoRegionID)));
            }

            // With both dates, this is an overlap test: the service starts on or before ToDate and
            // ends on or after FromDate or has no end. For a range of day 10 to day 20, a service
            // running from day 5 to day 12 is kept, and one ending on day 8 is not.
            if (filters.FromDate.HasValue && filters.ToDate.HasValue)
            {
                query = query.Where(c => c.DateStart <= filters.ToDate.Value && (c.DateEnd >= filters.FromDate.Value || c.DateEnd == null));
            }
            else if (filters.FromDate.HasValue)
            {
                // With only FromDate, a service is kept if it starts or ends on or after that
                // date, or has no end date.
                query = query.Where(c => c.DateStart >= filters.FromDate.Value || c.DateEnd >= filters.FromDate.Value || c.DateEnd == null);
            }
            else if (filters.ToDate.HasValue)
            {
                // With only ToDate, a service is kept if it starts or ends on or before that date.
                query = query.Where(c => c.DateStart <= filters.ToDate.Value || c.DateEnd <= filters.ToDate.Value);
            }

            // Unless inactive services are requested, only services running now are kept, using
            // the same active rule as the IsActive fields.
            if (!filters.GetInactive)
            {
                query = query.Where(e => e.DateStart <= DateTime.Now && (e.DateEnd >= DateTime.Now || e.DateEnd == null));
            }

            // Ordering is applied only when both a column and a direction are given; a column
            // without a direction leaves the query unordered, and the caller's default takes over.
            if (!Helper.IsEmptyOrNull(filters.OrderColumn))
            {
                if (filters.OrderDescending.HasValue && filters.OrderDescending.Value)
                {
                    query = Helper.OrderByDescending(query, filters.OrderColumn);
                }
                else if (filters.OrderDescending.HasValue && !filters.OrderDescending.Value)
                {
                    query = Helper.OrderBy(query, filters.OrderColumn);
                }
            }
            return query;
        }

        /// <summary>
        /// Applies the encampment list and map filters, returning the query unchanged for a null
        /// filter.
        /// </summary>
        private IQueryable<HIFIS_Encampments> applyEncFilters(IQueryable<HIFIS_Encampments> query, EncampmentFilter filters)
        {
            if (filters == null)
                return query;

            if (!Helper.IsEmptyOrNull(filters.EncampmentLocationTypeIDs))
            {
                // Keeps encampments whose location type is among the requested IDs.
                query = query.Where(e => filters.EncampmentLocationTypeIDs.Any(g => g == e.EncampmentLocationTypeID));
            }
            if (filters.MinPopulation > 0)
            {
                // Population is the number of linked clients plus the anonymous count, with null
                // taken as 0; 3 clients and an anonymous count of 2 pass a minimum of 5. A minimum
                // of 0 or less skips this filter.
                query = query.Where(e => e.HIFIS_Encampments_Clients.Count + (e.AnonymousCount ?? 0) >= filters.MinPopulation);
            }
            if (!filters.GetInactive)
            {
                // Inactive encampments are dropped unless requested, using the same active rule as
                // the IsActive fields.
                query = query.Where(e => e.DateStart <= DateTime.Now && (e.DateEnd >= DateTime.Now || e.DateEnd == null));
            }

            // Sorts by the named column only when a direction is given too, otherwise the caller's
            // default ordering is used.
            if (!Helper.IsEmptyOrNull(filters.OrderColumn))
            {
                if (filters.OrderDescending.HasValue && filters.OrderDescending.Value)
                {
                    query = Helper.OrderByDescending(query, filters.OrderColumn);
                }
                else if (filters.OrderDescending.HasValue && !filters.OrderDescending.Value)
                {
                    query = Helper.OrderBy(query, filters.OrderColumn);
                }
            }
            return query;
        }

        /// <summary>
        /// Applies search text and ordering to the encampment client rows, choosing English or
        /// French gender names by the user's culture.
        /// </summary>
        private IQueryable<HIFIS_Encampments_Clients> applyEncClientsFilter(IQueryable<HIFIS_Encampments_Clients> query, EncampmentFilter filters, Authentication authentication)
        {
            if (filters == null)
                return query;

            if (!string.IsNullOrEmpty(filters.StringSearch))
            {
                int age;
                // Text that parses as a whole number is matched against the client's age as a
                // substring, so "3" matches ages 3, 23 and 30 to 39.
                bool isNumber = int.TryParse(filters.StringSearch, out age);
                if (isNumber)
                {
                    query = query.Where(s => s.HIFIS_Clients.HIFIS_People.CurrentAge.ToString().Contains(filters.StringSearch));
                }
                else if (authentication.CurrentCulture == "en-CA")
                {
                    query = query.Where(e => e.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameE.Contains(filters.StringSearch) || e.HIFIS_Clients.HIFIS_People.MetaDataSearch.Contains(filters.StringSearch));
                }
                else
                {
                    query = query.Where(e => e.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameF.Contains(filters.StringSearch) || e.HIFIS_Clients.HIFIS_People.MetaDataSearch.Contains(filters.StringSearch));
                }
            }

            if (!Helper.IsEmptyOrNull(filters.OrderColumn))
            {
                if (filters.OrderDescending.HasValue && filters.OrderDescending.Value)
                {
                    // "GenderType" is sorted by the culture-specific gender type name here, while
                    // every other column name is passed to Helper.OrderByDescending as given.
                    if (filters.OrderColumn == "GenderType")
                    {
                        if (authentication.CurrentCulture == "en-CA")
                            query = query.OrderByDescending(e => e.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameE);
                        else
                            query = query.OrderByDescending(e => e.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameF);
                    }
                    else
                    {
                        query = Helper.OrderByDescending(query, filters.OrderColumn);
                    }
                }
                else if (filters.OrderDescending.HasValue && !filters.OrderDescending.Value)
                {
                    // The ascending branch mirrors the descending one: "GenderType" sorts by NameE
                    // or NameF, and any other column goes to Helper.OrderBy.
                    if (filters.OrderColumn == "GenderType")
                    {
                        if (authentication.CurrentCulture == "en-CA")
                            query = query.OrderBy(e => e.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameE);
                        else
                            query = query.OrderBy(e => e.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameF);
                    }
                    else
                    {
                        query = Helper.OrderBy(query, filters.OrderColumn);
                    }
                }
            }
            return query;
        }
    }
}
