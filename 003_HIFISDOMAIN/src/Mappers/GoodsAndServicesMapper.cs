/*
 * Converts goods-and-services records between the entity model (services, goods, goods items) and
 * the WCF data contracts, in both directions. The ToWCF methods read a service together with its
 * first goods activity and first client link to build a contract. Most ToEF methods either build a
 * new service graph or copy contract fields onto an existing entity. A new graph holds program
 * links, one primary client link, one goods activity and, in the Express and Diversion variants,
 * one good or activity. BaseTableMapper.ToEF fills audit and row-version fields on the parent.
 * Several methods then copy those values from the parent onto child rows, so the base mapping must
 * run before the children are built. The nested ExternalInformation struct derives the display
 * labels for the from and to referrer places.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Stateless: every method works only on its arguments and either returns a new object or
    /// mutates the entity passed in, so calls can be made in any order and from any thread without
    /// shared setup.
    /// </summary>
    public static class GoodsAndServicesMapper
    {
        /// <summary>
        /// Returns a minimal GoodsAndService from the EF model. This is the easiest way to return goodsandservice information
        /// without dealing with the whole service.
        /// Added in for mapping ru Outreach.Activity controller to make it simpler
        /// </summary>
        /// <param name="ef"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public static CONTRACTS.WCFContracts.DataContracts.GoodsAndServices ToWCFMini(HIFIS_Services ef, Authentication authentication)
        {
            var externalInfo = new ExternalInformation(ef, authentication);
            // Requires at least one goods activity and one client-service link. On an empty
            // collection FirstOrDefault returns null and the following member access throws. The
            // client name is built as "LastName, FirstName", for example "Doe, Jane".
            var wcf = new CONTRACTS.WCFContracts.DataContracts.GoodsAndServices
            {
                ServiceID = ef.ServiceID,
                ServiceTypeID = ef.ServiceTypeID,
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd,
                ReasonForGoodsActivityTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_ReasonForGoodsActivityTypes.NameE, ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_ReasonForGoodsActivityTypes.NameF, authentication),
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                OrganizationID = ef.OrganizationID,
                GoodsActivitiesID = ef.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID,
                ClientID = ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.ClientID,
                ClientName = ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName
            };
            // Each entry carries only its type ID, which is all this minimal mapping exposes.
            // Every other activity and good field stays at its default, so callers must not read
            // quantities or dates from these lists.
            wcf.ActivityList = new List<CONTRACTS.WCFContracts.DataContracts.Activity>();
            foreach (HIFIS_Activities a in ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Activities)
            {
                wcf.ActivityList.Add(new CONTRACTS.WCFContracts.DataContracts.Activity() { ActivitiesTypeID = a.ActivitiesTypeID });
            }
            wcf.GoodList = new List<CONTRACTS.WCFContracts.DataContracts.Good>();
            foreach (HIFIS_Goods b in ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Goods)
            {
                wcf.GoodList.Add(new CONTRACTS.WCFContracts.DataContracts.Good() { GoodTypeID = b.GoodTypeID });
            }
            // OutReachAddress is created only when the service has an address ID and that address
            // has a geo-region collection. It holds just the region IDs. In every other case it
            // stays null, and callers have to handle that.
            if (ef.AddressID != null && ef.HIFIS_Addresses.HIFIS_Addresses_GeoRegion != null)
            {
                wcf.OutReachAddress = new CONTRACTS.WCFContracts.DataContracts.Address();
                wcf.OutReachAddress.GeoRegionIDs = ef.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Select(g => g.GeoRegionID).ToList();
            }
            return wcf;
        }

        /// <summary>
        /// Full mapping of a service to its contract. The client comes from ClientMapper, so at
        /// least one client link is required. The place names come from ExternalInformation. The
        /// referrer geo-region IDs are resolved from the two place navigations before the contract
        /// is built.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.GoodsAndServices ToWCF(HIFIS_Services ef, Authentication authentication)
        {
            var externalInfo = new ExternalInformation(ef, authentication);
            // Each of the two place navigations gives its first geo region to whichever referrer
            // side (from or to) its PlaceID matches, so either navigation can fill either side.
            // For example, with HIFIS_Places.PlaceID 5, HIFIS_Places1.PlaceID 9,
            // FromReferrerPlaceID 9 and ToReferrerPlaceID 5, the first block sets toGeoID from
            // place 5 and leaves fromGeoID null. The second block then fills fromGeoID from place
            // 9.
            short? fromGeoID = null;
            short? toGeoID = null;
            if (ef.HIFIS_Places != null)
            {
                var fromPlace = ef.HIFIS_Places;
                // The Count() > 0 test guarantees that FirstOrDefault below returns a region
                // rather than null. A place with an address but no regions therefore leaves both
                // IDs unchanged.
                if (fromPlace.HIFIS_Addresses != null && fromPlace.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    fromGeoID = ef.HIFIS_Places.PlaceID == ef.FromReferrerPlaceID ? fromPlace.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : (short?)null;
                    toGeoID = ef.HIFIS_Places.PlaceID == ef.ToReferrerPlaceID ? fromPlace.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : (short?)null;

                }
            }
            if (ef.HIFIS_Places1 != null)
            {
                var toPlace = ef.HIFIS_Places1;
                if (toPlace.HIFIS_Addresses != null && toPlace.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    // The second place fills a side only when it is still null. If both
                    // navigations match the same referrer ID, the first place's region is kept.
                    fromGeoID = ef.HIFIS_Places1.PlaceID == ef.FromReferrerPlaceID && fromGeoID == null ? toPlace.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : fromGeoID;
                    toGeoID = ef.HIFIS_Places1.PlaceID == ef.ToReferrerPlaceID && toGeoID == null ? toPlace.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : toGeoID;

                }

            }
            // The place names from externalInfo are null when the matching navigation is absent,
            // and empty when the place has no referrer category.
            var wcf = new CONTRACTS.WCFContracts.DataContracts.GoodsAndServices
            {
                ServiceID = ef.ServiceID,
                ServiceTypeID = ef.ServiceTypeID,
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd,
                ReasonForServiceTypeID = ef.ReasonForServiceTypeID,
                ReferredByName = ef.ReferredByName,
                FromReferrerPlaceID = ef.FromReferrerPlaceID,
                FromReferrerCategID = ef.FromReferrerCategID,
                ToReferrerPlaceID = ef.ToReferrerPlaceID,
                NextAppointment = ef.NextAppointment,
                NumberOfPeople = ef.NumberOfPeople,
                Comments = ef.Comments,
                OrganizationID = ef.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                FromReferrerPlaceName = externalInfo.fromPlaceName,
                ToReferrerPlaceName = externalInfo.toPlaceName,
                ProgramServiceProviderID = ef.ProgramServiceProviderID,
                Client = ClientMapper.ToWCF(ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients, authentication),
                SessionID = ef.SessionID,
                FromReferrerGeoID = fromGeoID,
                ToReferrerGeoID = toGeoID
            };
            // The goods-activity fields are mapped only when at least one activity exists.
            // Otherwise the contract keeps its defaults for the activity ID, the reason ID and the
            // reason name.
            if (ef.HIFIS_GoodsActivities.Count > 0)
            {
                wcf.GoodsActivitiesID = ef.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID;
                wcf.ReasonForGoodsActivityTypeID = ef.HIFIS_GoodsActivities.FirstOrDefault().ReasonForGoodsActivityTypeID;
                // Picks the English or French reason name according to the caller's
                // authentication. The reason-type navigation must be loaded, or the access throws.
                wcf.ReasonForGoodsActivityTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_ReasonForGoodsActivityTypes.NameE, ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_ReasonForGoodsActivityTypes.NameF, authentication);
            }

            HIFIS_GeoRegionTypes geoType = new HIFIS_GeoRegionTypes();
            // Program IDs are appended in collection order. The contract's existing ProgramIDs
            // list is added to, not replaced.
            foreach (HIFIS_Services_SP_Programs p in ef.HIFIS_Services_SP_Programs)
                wcf.ProgramIDs.Add(p.ProgramServiceProviderID);
            //Map from BaseDataContract
            BaseTableMapper.ToWCF(wcf, ef);
            // BaseTableMapper.ToWCF has already copied the base contract fields from the entity,
            // so the contract is complete when it is returned.
            return wcf;
        }

        /// <summary>
        /// Builds a new service for one client. It adds one program link per entry in
        /// wcf.ProgramIDs, one goods activity holding only the reason ID, and one client link
        /// flagged as primary. The children go into the service's collections, so they are stored
        /// together with it.
        /// </summary>
        internal static HIFIS_Services ToEF(CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Int32 clientID, Authentication authentication)
        {
            HIFIS_Services ef = new HIFIS_Services();
            ef.OrganizationID = wcf.OrganizationID;
            ef.ServiceTypeID = wcf.ServiceTypeID;
            ef.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateStart;
            ef.ReferredByName = wcf.ReferredByName;
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.FromReferrerCategID = wcf.FromReferrerCategID;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.NextAppointment = wcf.NextAppointment;
            ef.NumberOfPeople = wcf.NumberOfPeople;
            ef.Comments = wcf.Comments;
            ef.ProgramServiceProviderID = wcf.ProgramServiceProviderID;
            // A SessionID of zero means "no session" and is stored as null.
            ef.SessionID = wcf.SessionID == 0 ? null : wcf.SessionID;
            //added for outreach to have the space for a different address for the service
            ef.ServiceTypeID = 31;
            // The address ID is null when no outreach address is supplied, which leaves the
            // service without an address.
            ef.AddressID = wcf.OutReachAddress != null ? wcf.OutReachAddress.AddressID : (int?)null;
            foreach (Int32 i in wcf.ProgramIDs)
            {
                HIFIS_Services_SP_Programs prog = new HIFIS_Services_SP_Programs();
                prog.ProgramServiceProviderID = i;
                prog.DateStart = wcf.DateStart;
                // Each program link gets its audit and row-version fields from the contract
                // through BaseTableMapper, so it is stamped independently of the parent service.
                BaseTableMapper.ToEF(prog, wcf, authentication);
                ef.HIFIS_Services_SP_Programs.Add(prog);
            }

            HIFIS_GoodsActivities ga = new HIFIS_GoodsActivities();
            ga.ReasonForGoodsActivityTypeID = wcf.ReasonForGoodsActivityTypeID;
            ef.HIFIS_GoodsActivities.Add(ga);

            HIFIS_Client_Services cs = new HIFIS_Client_Services();
            cs.ClientID = clientID;
            cs.PrimaryClientYN = "Y";
            ef.HIFIS_Client_Services.Add(cs);

            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Builds a new service from a diversion contract. The service type is fixed, and both
        /// dates are set to the current local time. The method then adds one client link per family
        /// member plus the primary client.
        /// </summary>
        internal static HIFIS_Services ToEF(CONTRACTS.WCFContracts.DataContracts.Diversion wcf, Authentication authentication)
        {
            HIFIS_Services ef = new HIFIS_Services();
            ef.OrganizationID = wcf.OrganizationID;
            ef.ServiceTypeID = 44;
            ef.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;
            ef.DateStart = DateTime.Now;
            ef.DateEnd = DateTime.Now;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.Comments = wcf.Comments;
            ef.NumberOfAdults = wcf.NumberOfAdults;
            ef.NumberOfChildren = wcf.NumberOfChildren;
            // The total head count is the sum of children and adults, narrowed to short. For
            // example, 2 adults and 3 children give NumberOfPeople 5.
            ef.NumberOfPeople = (short)(wcf.NumberOfChildren + wcf.NumberOfAdults);
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;

            foreach (Int32 i in wcf.ClientsFamilyIDs)
            {
                // The member whose ID equals PrimaryClientID is flagged "Y" and every other member
                // "N". With family [7, 9] and primary client 9, client 7 is stored as "N" and
                // client 9 as "Y".
                ef.HIFIS_Client_Services.Add(new HIFIS_Client_Services { ClientID = i, PrimaryClientYN = i == wcf.PrimaryClientID ? "Y" : "N" });
            }

            // The primary client is added separately only when it is not already among the family
            // IDs. With family [7, 8] and primary 9, a third link for 9 is added as "Y". With
            // primary 9 already in the list, no duplicate link is made.
            if (!wcf.ClientsFamilyIDs.Contains((int)wcf.PrimaryClientID))
                ef.HIFIS_Client_Services.Add(new HIFIS_Client_Services { ClientID = (int)wcf.PrimaryClientID, PrimaryClientYN = "Y" });

            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Updates an existing service from a contract and attaches one new good. The program
        /// links, client link and goods activity are each created only when the existing
        /// collections lack them. The session ID is kept only when both ServiceID and SessionID are
        /// non-zero, so a contract with ServiceID 0 always stores a null session.
        /// </summary>
        internal static HIFIS_Services ToEF_DiversionG(HIFIS_Services ef, CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Authentication authentication)
        {
            ef.ServiceTypeID = wcf.ServiceTypeID;
            ef.OrganizationID = wcf.OrganizationID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.ReferredByName = wcf.ReferredByName;
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.FromReferrerCategID = wcf.FromReferrerCategID;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.NumberOfPeople = wcf.NumberOfPeople;
            ef.Comments = wcf.Comments;
            ef.ProgramServiceProviderID = wcf.ProgramServiceProviderID;
            ef.SessionID = wcf.ServiceID != 0 && wcf.SessionID != 0 ? wcf.SessionID : null;
            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);

            //Need to make objects are created or not.
            if (ef.HIFIS_Services_SP_Programs.FirstOrDefault(p => p.ServiceID == p.ServiceID) == null)
            {

                // Runs only when the service has no program links at all. Each program ID then
                // gets a link stamped with the contract's ServiceID, its start date and its audit
                // fields.
                foreach (Int32 i in wcf.ProgramIDs)
                {
                    HIFIS_Services_SP_Programs prog = new HIFIS_Services_SP_Programs();
                    prog.ProgramServiceProviderID = i;
                    prog.DateStart = wcf.DateStart;
                    prog.ServiceID = wcf.ServiceID;
                    BaseTableMapper.ToEF(prog, wcf, authentication);
                    ef.HIFIS_Services_SP_Programs.Add(prog);
                }
            }

            // A client link is added only when none already carries wcf.ServiceID. In that case
            // ClientIDs must have at least one entry; its first entry becomes the primary client.
            if (ef.HIFIS_Client_Services.FirstOrDefault(cs => cs.ServiceID == wcf.ServiceID) == null)
            {
                HIFIS_Client_Services cs = new HIFIS_Client_Services();
                cs.ClientID = wcf.ClientIDs[0];
                cs.PrimaryClientYN = "Y";
                BaseTableMapper.ToEF(cs, wcf, authentication);
                ef.HIFIS_Client_Services.Add(cs);
            }

            // A goods activity is created only when none matches wcf.GoodsActivitiesID. The new
            // one carries the diversion ID and the reason ID.
            if (ef.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.GoodsActivitiesID == wcf.GoodsActivitiesID) == null)
            {
                HIFIS_GoodsActivities goodsActivities = new HIFIS_GoodsActivities();
                goodsActivities.DiversionID = wcf.DiversionID;
                goodsActivities.ReasonForGoodsActivityTypeID = wcf.ReasonForGoodsActivityTypeID;
                BaseTableMapper.ToEF(goodsActivities, wcf, authentication);
                ef.HIFIS_GoodsActivities.Add(goodsActivities);
            }

            // The good takes its row version and audit values from ef. These were set by
            // BaseTableMapper.ToEF above, so moving that call below this point would copy unset
            // values.
            HIFIS_Goods goods = ToEF(wcf.Good, authentication);
            goods.HifisRowVersion = ef.HifisRowVersion;
            goods.CreatedDate = ef.CreatedDate;
            goods.CreatedBy = ef.CreatedBy;
            goods.LastUpdatedBy = ef.LastUpdatedBy;
            goods.LastUpdatedDate = ef.LastUpdatedDate;
            goods.GoodsActivitiesID = wcf.GoodsActivitiesID;
            // The block above ensures at least one goods activity exists. The good is attached to
            // whichever one FirstOrDefault returns.
            ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Goods.Add(goods);
            return ef;
        }

        /// <summary>
        /// Same flow as ToEF_DiversionG, except that it also copies NextAppointment and attaches an
        /// activity instead of a good. The activity comes from ActivitiesMapper and takes the
        /// contract's start and end dates.
        /// </summary>
        internal static HIFIS_Services ToEF_DiversionA(HIFIS_Services ef, CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Authentication authentication)
        {
            ef.ServiceTypeID = wcf.ServiceTypeID;
            ef.OrganizationID = wcf.OrganizationID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.ReferredByName = wcf.ReferredByName;
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.FromReferrerCategID = wcf.FromReferrerCategID;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.NextAppointment = wcf.NextAppointment;
            ef.NumberOfPeople = wcf.NumberOfPeople;
            ef.Comments = wcf.Comments;
            ef.ProgramServiceProviderID = wcf.ProgramServiceProviderID;
            ef.SessionID = wcf.ServiceID != 0 && wcf.SessionID != 0 ? wcf.SessionID : null;

            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);

            //Need to make objects are created or not.
            if (ef.HIFIS_Services_SP_Programs.FirstOrDefault(p => p.ServiceID == p.ServiceID) == null)
            {

                foreach (Int32 i in wcf.ProgramIDs)
                {
                    HIFIS_Services_SP_Programs prog = new HIFIS_Services_SP_Programs();
                    prog.ProgramServiceProviderID = i;
                    prog.DateStart = wcf.DateStart;
                    prog.ServiceID = wcf.ServiceID;
                    BaseTableMapper.ToEF(prog, wcf, authentication);
                    ef.HIFIS_Services_SP_Programs.Add(prog);
                }
            }

            if (ef.HIFIS_Client_Services.FirstOrDefault(cs => cs.ServiceID == wcf.ServiceID) == null)
            {
                HIFIS_Client_Services cs = new HIFIS_Client_Services();
                cs.ClientID = wcf.ClientIDs[0];
                cs.PrimaryClientYN = "Y";
                BaseTableMapper.ToEF(cs, wcf, authentication);
                ef.HIFIS_Client_Services.Add(cs);
            }

            if (ef.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.GoodsActivitiesID == wcf.GoodsActivitiesID) == null)
            {
                HIFIS_GoodsActivities goodsActivities = new HIFIS_GoodsActivities();
                goodsActivities.DiversionID = wcf.DiversionID;
                goodsActivities.ReasonForGoodsActivityTypeID = wcf.ReasonForGoodsActivityTypeID;
                BaseTableMapper.ToEF(goodsActivities, wcf, authentication);
                ef.HIFIS_GoodsActivities.Add(goodsActivities);
            }

            // The activity's audit fields are copied from ef after BaseTableMapper.ToEF has filled
            // them. It is linked by wcf.GoodsActivitiesID, which for a goods activity created
            // above may still be zero.
            HIFIS_Activities activities = ActivitiesMapper.ToEF(wcf.Activity, authentication);
            activities.DateStart = wcf.DateStart;
            activities.DateEnd = wcf.DateEnd;
            activities.HifisRowVersion = ef.HifisRowVersion;
            activities.CreatedDate = ef.CreatedDate;
            activities.CreatedBy = ef.CreatedBy;
            activities.LastUpdatedBy = ef.LastUpdatedBy;
            activities.LastUpdatedDate = ef.LastUpdatedDate;
            activities.GoodsActivitiesID = wcf.GoodsActivitiesID;
            ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Activities.Add(activities);
            return ef;
        }

        /// <summary>
        /// Builds a new service with one program link per program ID, one primary client link, one
        /// goods activity and one good. These program links get only an ID and a start date, with
        /// no audit fields of their own. SessionID is kept only when ServiceID is non-zero.
        /// </summary>
        internal static HIFIS_Services ToEF_ExpressG(CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Int32 client, Authentication authentication)
        {
            HIFIS_Services ef = new HIFIS_Services();
            ef.OrganizationID = wcf.OrganizationID;
            ef.ServiceTypeID = wcf.ServiceTypeID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.ReferredByName = wcf.ReferredByName;
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.FromReferrerCategID = wcf.FromReferrerCategID;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.NextAppointment = wcf.NextAppointment;
            ef.NumberOfPeople = wcf.NumberOfPeople;
            ef.Comments = wcf.Comments;
            ef.ProgramServiceProviderID = wcf.ProgramServiceProviderID;
            ef.SessionID = wcf.ServiceID != 0 ? wcf.SessionID : null;
            // This fixed type replaces the value copied from wcf.ServiceTypeID a few lines above,
            // so the contract's type never reaches the stored row.
            ef.ServiceTypeID = 31;
            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);
            foreach (Int32 i in wcf.ProgramIDs)
            {
                HIFIS_Services_SP_Programs prog = new HIFIS_Services_SP_Programs();
                prog.ProgramServiceProviderID = i;
                prog.DateStart = wcf.DateStart;
                ef.HIFIS_Services_SP_Programs.Add(prog);
            }

            HIFIS_Client_Services cs = new HIFIS_Client_Services();
            cs.ClientID = client;
            cs.PrimaryClientYN = "Y";
            ef.HIFIS_Client_Services.Add(cs);
            HIFIS_GoodsActivities ga = new HIFIS_GoodsActivities();
            ga.ReasonForGoodsActivityTypeID = wcf.ReasonForGoodsActivityTypeID;
            ef.HIFIS_GoodsActivities.Add(ga);
            // The good copies its audit and row-version values from ef, so this must follow the
            // BaseTableMapper.ToEF call above.
            HIFIS_Goods goods = ToEF(wcf.Good, authentication);
            goods.HifisRowVersion = ef.HifisRowVersion;
            goods.CreatedDate = ef.CreatedDate;
            goods.CreatedBy = ef.CreatedBy;
            goods.LastUpdatedBy = ef.LastUpdatedBy;
            goods.LastUpdatedDate = ef.LastUpdatedDate;
            // The goods activity added just above is the only one in this new service, so
            // FirstOrDefault returns it.
            ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Goods.Add(goods);
            return ef;
        }

        /// <summary>
        /// Same as ToEF_ExpressG, except that an activity from ActivitiesMapper is attached instead
        /// of a good. The activity's dates come from the contract and its audit values from ef.
        /// </summary>
        internal static HIFIS_Services ToEF_ExpressA(CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Int32 client, Authentication authentication)
        {
            HIFIS_Services ef = new HIFIS_Services();
            ef.OrganizationID = wcf.OrganizationID;
            ef.ServiceTypeID = wcf.ServiceTypeID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.ReferredByName = wcf.ReferredByName;
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.FromReferrerCategID = wcf.FromReferrerCategID;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.NextAppointment = wcf.NextAppointment;
            ef.NumberOfPeople = wcf.NumberOfPeople;
            ef.Comments = wcf.Comments;
            ef.ProgramServiceProviderID = wcf.ProgramServiceProviderID;
            ef.SessionID = wcf.ServiceID != 0 ? wcf.SessionID : null;
            ef.ServiceTypeID = 31;
            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);
            foreach (Int32 i in wcf.ProgramIDs)
            {
                HIFIS_Services_SP_Programs prog = new HIFIS_Services_SP_Programs();
                prog.ProgramServiceProviderID = i;
                prog.DateStart = wcf.DateStart;
                ef.HIFIS_Services_SP_Programs.Add(prog);
            }

            HIFIS_Client_Services cs = new HIFIS_Client_Services();
            cs.ClientID = client;
            cs.PrimaryClientYN = "Y";
            ef.HIFIS_Client_Services.Add(cs);
            HIFIS_GoodsActivities ga = new HIFIS_GoodsActivities();
            ga.ReasonForGoodsActivityTypeID = wcf.ReasonForGoodsActivityTypeID;
            ef.HIFIS_GoodsActivities.Add(ga);
            HIFIS_Activities activities = ActivitiesMapper.ToEF(wcf.Activity, authentication);
            activities.DateStart = wcf.DateStart;
            activities.DateEnd = wcf.DateEnd;
            activities.HifisRowVersion = ef.HifisRowVersion;
            activities.CreatedDate = ef.CreatedDate;
            activities.CreatedBy = ef.CreatedBy;
            activities.LastUpdatedBy = ef.LastUpdatedBy;
            activities.LastUpdatedDate = ef.LastUpdatedDate;
            // The new service holds exactly one goods activity, the one created above, so the
            // activity attaches to it.
            ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Activities.Add(activities);
            return ef;
        }

        /// <summary>
        /// Copies editable contract fields onto an existing service. ProgramServiceProviderID and
        /// SessionID are stored as null when the contract sends zero.
        /// </summary>
        public static HIFIS_Services ToEF(HIFIS_Services ef, CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Authentication authentication)
        {
            ef.ReferredByName = wcf.ReferredByName;
            ef.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;
            ef.NumberOfPeople = wcf.NumberOfPeople;
            ef.Comments = wcf.Comments;
            ef.FromReferrerCategID = wcf.FromReferrerCategID;
            ef.DateEnd = wcf.DateStart;
            ef.DateStart = wcf.DateStart;
            ef.OrganizationID = wcf.OrganizationID;
            ef.ProgramServiceProviderID = wcf.ProgramServiceProviderID == 0 ? null : wcf.ProgramServiceProviderID;
            ef.SessionID = wcf.SessionID == 0 ? null : wcf.SessionID;
            // The service must already contain a goods activity whose ID equals
            // wcf.GoodsActivitiesID. If none matches, FirstOrDefault returns null and the next
            // line throws.
            var goodsActivities = ef.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.GoodsActivitiesID == wcf.GoodsActivitiesID);
            goodsActivities.ReasonForGoodsActivityTypeID = wcf.ReasonForGoodsActivityTypeID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Returns a Good contract built from a goods-item template, copying its type, unit count,
        /// cost, price and unit of measure. Only the audit fields come from BaseTableMapper. No
        /// entity is created here.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.Good ToEF_Express(CONTRACTS.WCFContracts.DataContracts.GoodsItems wcf, Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.Good ef = new CONTRACTS.WCFContracts.DataContracts.Good();
            ef.GoodTypeID = wcf.GoodTypeID;
            ef.NoOfUnits = wcf.NoOfUnits;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;
            ef.UnitOfMeasureTypeID = wcf.UnitOfMeasureTypeID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Builds a Good contract for a single unit. GoodItemID is narrowed to Int16 and used as
        /// the good type ID.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.Good ToEF_Quick(CONTRACTS.WCFContracts.DataContracts.GoodsAndServices wcf, Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.Good wcfGood = new CONTRACTS.WCFContracts.DataContracts.Good();
            wcfGood.GoodTypeID = (Int16)wcf.GoodItemID;
            wcfGood.UnitOfMeasureTypeID = wcf.UnitOfMeasureTypeID;
            wcfGood.NoOfUnits = 1;
            //Map from BaseDataContract
            BaseTableMapper.ToEF(wcfGood, wcf, authentication);
            return wcfGood;
        }

        /// <summary>
        /// The goods-type and unit-of-measure navigations must be loaded. The display names are
        /// picked by language from their English and French names.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.Good ToWCF(HIFIS_Goods ef, Authentication authentication)
        {
            string goodName = BaseTableMapper.LanguagePicker(ef.HIFIS_GoodsTypes.NameE, ef.HIFIS_GoodsTypes.NameF, authentication);
            string unitOfMeasureName = BaseTableMapper.LanguagePicker(ef.HIFIS_UnitOfMeasureTypes.NameE, ef.HIFIS_UnitOfMeasureTypes.NameF, authentication);
            CONTRACTS.WCFContracts.DataContracts.Good wcf = new CONTRACTS.WCFContracts.DataContracts.Good
            {
                GoodsID = ef.GoodsID,
                GoodTypeID = ef.GoodTypeID,
                NoOfUnits = ef.NoOfUnits,
                GoodsActivitiesID = ef.GoodsActivitiesID,
                UnitCost = ef.UnitCost,
                UnitOfMeasureTypeID = ef.UnitOfMeasureTypeID,
                UnitPrice = ef.UnitPrice,
                GoodName = goodName,
                UnitOfMeasureName = unitOfMeasureName,
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Applies only the base audit mapping. The ref parameter is never reassigned, so the
        /// caller's reference is left unchanged.
        /// </summary>
        public static void ToEF(ref HIFIS_Services ef, CONTRACTS.WCFContracts.DataContracts.Good wcf, Authentication authentication)
        {
            BaseTableMapper.ToEF(ef, wcf, authentication);
        }

        /// <summary>
        /// Creates a new goods row. LastUpdatedBy comes from the user cache for the caller's
        /// authentication, not from the contract. The created fields are left for the caller, and
        /// the Express and Diversion paths above copy them from the parent service.
        /// </summary>
        public static HIFIS_Goods ToEF(CONTRACTS.WCFContracts.DataContracts.Good wcf, Authentication authentication)
        {
            HIFIS_Goods ef = new HIFIS_Goods();
            ef.GoodsActivitiesID = wcf.GoodsActivitiesID;
            ef.GoodTypeID = wcf.GoodTypeID;
            ef.NoOfUnits = wcf.NoOfUnits;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;
            ef.UnitOfMeasureTypeID = wcf.UnitOfMeasureTypeID;
            ef.HifisRowVersion = wcf.HifisRowVersion;
            ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
            return ef;
        }

        /// <summary>
        /// Updates an existing goods row in place. It leaves GoodsActivitiesID and the row version
        /// untouched, and takes LastUpdatedBy from the contract.
        /// </summary>
        public static HIFIS_Goods ToEF(CONTRACTS.WCFContracts.DataContracts.Good wcf, HIFIS_Goods ef, Authentication authentication)
        {
            ef.GoodTypeID = wcf.GoodTypeID;
            ef.NoOfUnits = wcf.NoOfUnits;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;
            ef.UnitOfMeasureTypeID = wcf.UnitOfMeasureTypeID;
            ef.LastUpdatedBy = wcf.LastUpdatedBy;
            return ef;
        }

        #region goodsitems ------------------------------------------------------------

        /// <summary>
        /// Creates a goods-item template. ActiveYN is stored as "Y" only when the contract value is
        /// true; anything else is stored as "N".
        /// </summary>
        public static HIFIS_Goods_Items ToEF(CONTRACTS.WCFContracts.DataContracts.GoodsItems wcf, Authentication authentication)
        {
            HIFIS_Goods_Items ef = new HIFIS_Goods_Items();
            ef.GoodTypeID = wcf.GoodTypeID;
            ef.OwnerOrgID = wcf.OwnerOrgID;
            ef.Name = wcf.Name;
            ef.UnitOfMeasureTypeID = wcf.UnitOfMeasureTypeID;
            ef.NoOfUnits = wcf.NoOfUnits;
            ef.UnitPrice = wcf.UnitPrice;
            ef.UnitCost = wcf.UnitCost;
            ef.ActiveYN = wcf.ActiveYN == true ? "Y" : "N";
            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);
            //Create the service providers.
            foreach (Int32 item in wcf.OrgIDs)
            {
                // Adds one service-provider row per entry in OrgIDs, so a duplicate org ID gives
                // duplicate rows. Each row copies the audit values that BaseTableMapper.ToEF has
                // just set on the item.
                ef.HIFIS_Goods_Items_ServiceProviders.Add(new HIFIS_Goods_Items_ServiceProviders
                {
                    OrgID = item,
                    HifisRowVersion = ef.HifisRowVersion,
                    CreatedDate = ef.CreatedDate,
                    CreatedBy = ef.CreatedBy,
                    LastUpdatedBy = ef.LastUpdatedBy,
                    LastUpdatedDate = ef.LastUpdatedDate
                });
            }

            return ef;
        }

        /// <summary>
        /// Updates the item's own fields only. Its service-provider rows are not added, removed or
        /// changed here.
        /// </summary>
        public static HIFIS_Goods_Items ToEF(CONTRACTS.WCFContracts.DataContracts.GoodsItems wcf, HIFIS_Goods_Items ef, Authentication authentication)
        {
            ef.GoodTypeID = wcf.GoodTypeID;
            ef.OwnerOrgID = wcf.OwnerOrgID;
            ef.Name = wcf.Name;
            ef.UnitOfMeasureTypeID = wcf.UnitOfMeasureTypeID;
            ef.NoOfUnits = wcf.NoOfUnits;
            ef.UnitPrice = wcf.UnitPrice;
            ef.UnitCost = wcf.UnitCost;
            ef.ActiveYN = wcf.ActiveYN == true ? "Y" : "N";
            //Map from BaseDataContract
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// The goods-type navigation must be loaded. The owner organization ID and name are filled
        /// only when OwnerOrgID is not null. ActiveYN maps "Y" to true and any other value to
        /// false.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.GoodsItems ToWCF(HIFIS_Goods_Items ef, Authentication authentication)
        {
            string goodTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_GoodsTypes.NameE, ef.HIFIS_GoodsTypes.NameF, authentication);
            CONTRACTS.WCFContracts.DataContracts.GoodsItems wcf = new CONTRACTS.WCFContracts.DataContracts.GoodsItems();
            if (ef.OwnerOrgID != null)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            }
            wcf.GoodItemID = ef.GoodItemID;
            wcf.GoodTypeID = ef.GoodTypeID;
            wcf.Name = ef.Name;
            wcf.GoodTypeName = goodTypeName;
            wcf.UnitOfMeasureTypeID = ef.UnitOfMeasureTypeID;
            wcf.NoOfUnits = ef.NoOfUnits;
            wcf.UnitCost = ef.UnitCost;
            wcf.UnitPrice = ef.UnitPrice;
            wcf.ActiveYN = ef.ActiveYN == "Y" ? true : false;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        #endregion ------------------------------------------------------------

        /// <summary>
        /// Holds the display labels for the two referrer places, each formatted as "category name -
        /// place name". HIFIS_Places always feeds the from label and HIFIS_Places1 the to label,
        /// with no PlaceID matching. This differs from the geo-region logic in ToWCF.
        /// </summary>
        struct ExternalInformation
        {
            public string fromPlaceName;
            public string toPlaceName;

            public ExternalInformation(HIFIS_Services ef, Authentication authentication)
            {
                // Both fields are assigned first because a struct constructor must set every
                // field. A label stays null when its place navigation is absent.
                fromPlaceName = null;
                toPlaceName = null;
                if (ef.HIFIS_Places != null)
                {
                    //Get unit and province
                    HIFIS_Places fromPlace = ef.HIFIS_Places;
                    // The result is the empty string when the place has no referrer category. For
                    // example, a category named "Shelter" and a place named "Main St" give
                    // "Shelter - Main St".
                    fromPlaceName = fromPlace != null && fromPlace.HIFIS_ReferrerCategTypes != null ? BaseTableMapper.LanguagePicker(fromPlace.HIFIS_ReferrerCategTypes.NameE, fromPlace.HIFIS_ReferrerCategTypes.NameF, authentication) + " - " + fromPlace.Name : "";
                }
                if (ef.HIFIS_Places1 != null)
                {
                    //Get unit and province
                    HIFIS_Places toPlace = ef.HIFIS_Places1;
                    // Uses the same rule as the from label, applied to the second place
                    // navigation.
                    toPlaceName = toPlace != null && toPlace.HIFIS_ReferrerCategTypes != null ? BaseTableMapper.LanguagePicker(toPlace.HIFIS_ReferrerCategTypes.NameE, toPlace.HIFIS_ReferrerCategTypes.NameF, authentication) + " - " + toPlace.Name : "";
                }
            }
        }
    }
}
