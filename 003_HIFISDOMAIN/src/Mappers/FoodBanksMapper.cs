/*
 * Converts food-bank service records between the entity data model and the WCF data contracts, in
 * both directions. A service entity becomes either a short list row (ToWCFMini) or a full contract
 * (ToWCF), and in both the from and to referral geo-regions are taken from the first geo-region of
 * whichever of its two place navigations has a matching place ID. The contract-to-entity path
 * either builds a new service with its program and primary-client links or overwrites selected
 * fields of an existing one. Food-bank line items and catalog item details are mapped the same
 * way. BaseTableMapper handles the shared fields and picks the English or French name using the
 * Authentication argument.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class FoodBanksMapper
    {
        public static HIFISServiceMini ToWCFMini(this HIFIS_Services ef, Authentication authentication)
        {
            HIFISServiceMini wcf = new HIFISServiceMini()
            {
                ServiceID = ef.ServiceID,
                OrganizationName = ef.HIFIS_Organizations.Name,
                NumberOfPeople = ef.NumberOfPeople,
                DateStart = ef.DateStart,
                OrganizationID = ef.OrganizationID,
                ReasonType = ef.ReasonForServiceTypeID
            };

            // The service must have at least one client link: with none, FirstOrDefault returns
            // null and reading HIFIS_Clients throws; with several, only the first is shown.
            HIFIS_Clients client = ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients;

            wcf.ClientID = client.ClientID;
            wcf.ClientFirstName = client.HIFIS_People.FirstName;
            wcf.ClientLastName = client.HIFIS_People.LastName;

            // A geo-region is set only when the referrer place ID equals this place's ID. Example:
            // FromReferrerPlaceID 5, ToReferrerPlaceID 9, HIFIS_Places.PlaceID 5 gives From set to
            // place 5's first region and To null; if HIFIS_Places1.PlaceID is 9, the next block
            // fills To from place 9.
            if (ef.HIFIS_Places != null)
            {
                // A place with no address or no geo-region leaves both IDs as they were, null at
                // this point, because FirstOrDefault would otherwise return null and throw.
                if (ef.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    wcf.FromReferralGeoID = ef.FromReferrerPlaceID != ef.HIFIS_Places.PlaceID ? new short?() : ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                    wcf.ToReferralGeoID = ef.ToReferrerPlaceID != ef.HIFIS_Places.PlaceID ? new short?() : ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                }
            }

            if (ef.HIFIS_Places1 != null)
            {
                if (ef.HIFIS_Places1.HIFIS_Addresses != null && ef.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    // The second place only fills IDs that are still null, so when both places
                    // match the same referrer ID, the first place's region wins.
                    wcf.FromReferralGeoID = (ef.FromReferrerPlaceID != ef.HIFIS_Places1.PlaceID) || wcf.FromReferralGeoID != null ?
                        wcf.FromReferralGeoID :
                        ef.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                    wcf.ToReferralGeoID = (ef.ToReferrerPlaceID != ef.HIFIS_Places1.PlaceID) || wcf.ToReferralGeoID != null ?
                        wcf.ToReferralGeoID :
                        ef.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                }
            }

            return wcf;
        }

        public static HIFISService ToWCF(this HIFIS_Services ef, Authentication authentication)
        {
            // The display names are computed first because the object initializer below reads
            // them.
            ExternalInformation fromTo = new ExternalInformation(ef, authentication);

            HIFISService wcf = new HIFISService()
            {
                ServiceID = ef.ServiceID,
                ServiceTypeID = ef.ServiceTypeID,
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd,
                ReasonForServiceTypeID = ef.ReasonForServiceTypeID,
                ReasonForServiceTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_ReasonForServiceTypes.NameE, ef.HIFIS_ReasonForServiceTypes.NameF, authentication),
                ReferredByName = ef.ReferredByName,
                FromReferrerPlaceID = ef.FromReferrerPlaceID,
                FromReferrerCategID = ef.FromReferrerCategID,
                ToReferrerPlaceID = ef.ToReferrerPlaceID,
                NextAppointment = ef.NextAppointment,
                NumberOfPeople = ef.NumberOfPeople,
                Comments = ef.Comments,
                OrganizationID = ef.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                FromReferrerPlaceName = fromTo.fromPlaceName,
                ToReferrerPlaceName = fromTo.toPlaceName,
                ProgramServiceProviderID = ef.ProgramServiceProviderID,
                Client = ClientMapper.ToWCF(ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients, authentication),
                SessionID = ef.SessionID
            };

            if (ef.HIFIS_Places != null)
            {
                // Same geo-region resolution as ToWCFMini, here writing the Referrer-named
                // contract fields.
                if (ef.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    wcf.FromReferrerGeoID = ef.FromReferrerPlaceID != ef.HIFIS_Places.PlaceID ? new short?() : ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                    wcf.ToReferrerGeoID = ef.ToReferrerPlaceID != ef.HIFIS_Places.PlaceID ? new short?() : ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                }
            }

            if (ef.HIFIS_Places1 != null)
            {
                if (ef.HIFIS_Places1.HIFIS_Addresses != null && ef.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    wcf.FromReferrerGeoID = (ef.FromReferrerPlaceID != ef.HIFIS_Places1.PlaceID) || wcf.FromReferrerGeoID != null ?
                        wcf.FromReferrerGeoID :
                        ef.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                    wcf.ToReferrerGeoID = (ef.ToReferrerPlaceID != ef.HIFIS_Places1.PlaceID) || wcf.ToReferrerGeoID != null ?
                        wcf.ToReferrerGeoID :
                        ef.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID;
                }
            }

            // Each program link on the entity contributes its provider ID to the contract's list,
            // in the entity collection's order.
            foreach (HIFIS_Services_SP_Programs program in ef.HIFIS_Services_SP_Programs)
            {
                wcf.ProgramIDs.Add(program.ProgramServiceProviderID);
            }

            // The shared fields are copied after the service-specific ones.
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Builds a brand-new service for insert and hands it back through the out parameter. The
        /// given clientID is linked as the primary client.
        /// </summary>
        internal static void ToEF(
            out HIFIS_Services entity,
            HIFISService contract,
            int clientID,
            Authentication authentication
            )
        {
            entity = new HIFIS_Services();
            entity.OrganizationID = contract.OrganizationID;
            entity.ServiceTypeID = contract.ServiceTypeID;
            entity.ReasonForServiceTypeID = contract.ReasonForServiceTypeID;
            entity.DateStart = contract.DateStart;
            // DateEnd takes contract.DateStart, so a new service starts and ends on the same date
            // and contract.DateEnd is never read.
            entity.DateEnd = contract.DateStart;
            entity.ReferredByName = contract.ReferredByName;
            entity.FromReferrerPlaceID = contract.FromReferrerPlaceID;
            entity.FromReferrerCategID = contract.FromReferrerCategID;
            entity.ToReferrerPlaceID = contract.ToReferrerPlaceID;
            entity.NextAppointment = contract.NextAppointment;
            entity.NumberOfPeople = contract.NumberOfPeople;
            entity.Comments = contract.Comments;
            entity.ProgramServiceProviderID = contract.ProgramServiceProviderID;

            // Each program ID becomes its own link row, dated at the service's start date.
            // Duplicate IDs produce duplicate rows.
            foreach (int programSPID in contract.ProgramIDs)
            {
                HIFIS_Services_SP_Programs program = new HIFIS_Services_SP_Programs();
                program.ProgramServiceProviderID = programSPID;
                program.DateStart = contract.DateStart;
                entity.HIFIS_Services_SP_Programs.Add(program);
            }

            // A SessionID of 0 means no session. The null is also written back into the caller's
            // contract before it is copied to the entity.
            if(contract.SessionID == 0) { contract.SessionID = null; }
            entity.SessionID = contract.SessionID;

            HIFIS_Client_Services clientService = new HIFIS_Client_Services();
            clientService.ClientID = clientID;
            // "Y" marks this client as the primary client on the service.
            clientService.PrimaryClientYN = "Y";
            entity.HIFIS_Client_Services.Add(clientService);

            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// Updates an already loaded service in place. ServiceTypeID, NextAppointment, program
        /// links and client links are not touched and keep their stored values.
        /// </summary>
        public static void ToEF(
            ref HIFIS_Services entity,
            HIFISService contract, 
            Authentication authentication
            )
        {
            entity.ToReferrerPlaceID = contract.ToReferrerPlaceID;
            entity.FromReferrerPlaceID = contract.FromReferrerPlaceID;
            entity.ReasonForServiceTypeID = contract.ReasonForServiceTypeID;
            entity.NumberOfPeople = contract.NumberOfPeople;
            entity.Comments = contract.Comments;
            entity.ReferredByName = contract.ReferredByName;
            entity.FromReferrerCategID = contract.FromReferrerCategID;
            // As on insert, the end date is set from the start date.
            entity.DateEnd = contract.DateStart;
            entity.DateStart = contract.DateStart;
            entity.OrganizationID = contract.OrganizationID;
            // Here a ProgramServiceProviderID of 0 is stored as null, while the insert path copies
            // the value as it is. SessionID 0 likewise becomes null, but the contract is left
            // unchanged.
            if(contract.ProgramServiceProviderID == 0) { entity.ProgramServiceProviderID = null; }
            else entity.ProgramServiceProviderID = contract.ProgramServiceProviderID;
            if(contract.SessionID == 0) { entity.SessionID = null; }
            else entity.SessionID = contract.SessionID;


            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// Maps one food-bank line on a service. Its catalog item goes through the full ToWCF
        /// below, so the details include both language names, Deletable and the shared fields.
        /// </summary>
        public static FoodBankItem ToWCF(this HIFIS_FoodBank ef, Authentication authentication)
        {
            FoodBankItem wcf = new FoodBankItem()
            {
                FoodBankID = ef.FoodBankID,
                ServiceID = ef.ServiceID,
                Quantity = ef.Quantity,
                UnitCost = ef.UnitCost,
                FoodBankItemDetails = ToWCF(ef.HIFIS_FoodBankItems, authentication),
                FoodBankItemID = ef.FoodBankItemID
            };

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Which fields are trusted depends on whether the line came with catalog details.
        /// </summary>
        public static HIFIS_FoodBank ToEF(this FoodBankItem wcf, Authentication authentication)
        {
            HIFIS_FoodBank ef = new HIFIS_FoodBank()
            {
                FoodBankID = wcf.FoodBankID,
                ServiceID = wcf.ServiceID,
                Quantity = wcf.Quantity
            };


            if(wcf.FoodBankItemDetails == null) // The FoodBank Item was manually entered
            {
                ef.FoodBankItemID = wcf.FoodBankItemID;
                ef.UnitCost = wcf.UnitCost;
            }
            else // The FoodBank item was in the list of common items
            {
                // A details cost of 0 or less leaves ef.UnitCost unassigned, at its type's
                // default, and wcf.UnitCost is ignored in this branch.
                ef.FoodBankItemID = wcf.FoodBankItemDetails.FoodBankItemID;
                // If the user provided a specific cost, use it instead of the item's default cost
                if(wcf.FoodBankItemDetails.UnitCost > 0) ef.UnitCost = wcf.FoodBankItemDetails.UnitCost;
            }

            return ef;
        }

        /// <summary>
        /// Builds a dropdown entry whose label is the item name in the user's language and whose
        /// value is the item ID.
        /// </summary>
        public static ListItem ToWCFSelectList(this HIFIS_FoodBankItems ef, Authentication authentication)
        {

            ListItem wcf = new ListItem();
            wcf.Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication);
            wcf.Value = ef.FoodBankItemID;
            return wcf;
        }
        /// <summary>
        /// Unlike ToWCF, this gives a single localized Name instead of NameE and NameF and skips
        /// the shared fields. It is also called directly rather than as an extension method.
        /// </summary>
        public static FoodBankItemDetails ToWCF_ForList(HIFIS_FoodBankItems ef, Authentication authentication)
        {
            FoodBankItemDetails wcf = new FoodBankItemDetails()
            {
                FoodBankItemID = ef.FoodBankItemID,
                Name = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication),
                DaysCovered = ef.DaysCovered,
                UnitCost = ef.UnitCost,
                NumberOfAdults = ef.NumberOfAdults,
                NumberOfChildren = ef.NumberOfChildren,
                BehaviourTypeID = ef.BehaviourTypeID,
                ActiveYN = ef.ActiveYN == "Y" ? true : false,
                ProductCode = ef.ProductCode

            };
            // An item can be deleted only while no food-bank line references it; otherwise
            // Deletable keeps its default.
            if(ef.HIFIS_FoodBank.Count <= 0) wcf.Deletable = true;
            return wcf;
        }

        /// <summary>
        /// Keeps both language names so the item can be edited, and copies the shared fields.
        /// </summary>
        public static FoodBankItemDetails ToWCF(this HIFIS_FoodBankItems ef, Authentication authentication)
        {
            FoodBankItemDetails wcf = new FoodBankItemDetails()
            {
                FoodBankItemID = ef.FoodBankItemID,
                NameE = ef.NameE,
                NameF = ef.NameF,
                DaysCovered = ef.DaysCovered,
                UnitCost = ef.UnitCost,
                NumberOfAdults = ef.NumberOfAdults,
                NumberOfChildren = ef.NumberOfChildren,
                BehaviourTypeID = ef.BehaviourTypeID,
                ActiveYN = ef.ActiveYN == "Y" ? true : false,
                ProductCode = ef.ProductCode

            };
            if (ef.HIFIS_FoodBank.Count <= 0) wcf.Deletable = true;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new catalog entity from the contract. ActiveYN is stored as "Y" or "N",
        /// matching the "Y" test used when reading it back.
        /// </summary>
        public static HIFIS_FoodBankItems ToEF(this FoodBankItemDetails wcf, Authentication authentication)
        {
            HIFIS_FoodBankItems ef = new HIFIS_FoodBankItems();

            ef.FoodBankItemID = wcf.FoodBankItemID;
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.DaysCovered = wcf.DaysCovered;
            ef.UnitCost = wcf.UnitCost;
            ef.BehaviourTypeID = wcf.BehaviourTypeID;
            ef.NumberOfAdults = wcf.NumberOfAdults;
            ef.NumberOfChildren = wcf.NumberOfChildren;
            ef.ActiveYN = wcf.ActiveYN == true ? "Y" : "N";
            ef.ProductCode = wcf.ProductCode;
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Overwrites the editable fields of an existing item but never its FoodBankItemID. It
        /// returns the same instance it was given.
        /// </summary>
        public static HIFIS_FoodBankItems ToEF(ref HIFIS_FoodBankItems ef, FoodBankItemDetails wcf, Authentication authentication)
        {
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.DaysCovered = wcf.DaysCovered;
            ef.UnitCost = wcf.UnitCost;
            ef.BehaviourTypeID = wcf.BehaviourTypeID;
            ef.NumberOfAdults = wcf.NumberOfAdults;
            ef.NumberOfChildren = wcf.NumberOfChildren;
            ef.ActiveYN = wcf.ActiveYN == true ? "Y" : "N";
            ef.ProductCode = wcf.ProductCode;
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Holds the from and to referrer display names for a service, each shaped like "Category -
        /// Place name", with the category name in the user's language.
        /// </summary>
        private struct ExternalInformation
        {
            public string fromPlaceName;
            public string toPlaceName;

            public ExternalInformation(HIFIS_Services ef, Authentication authentication)
            {
                // The struct constructor must assign both fields before returning. A name stays
                // null when its place navigation is absent.
                fromPlaceName = null;
                toPlaceName = null;

                if (ef.HIFIS_Places != null)
                {
                    HIFIS_Places fromPlace = ef.HIFIS_Places;
                    // The category and the name are joined with " - ". A place whose referrer
                    // category navigation is null makes this throw.
                    this.fromPlaceName = fromPlace != null ? BaseTableMapper.LanguagePicker(fromPlace.HIFIS_ReferrerCategTypes.NameE, fromPlace.HIFIS_ReferrerCategTypes.NameF, authentication) + " - " + fromPlace.Name : "";
                }

                if(ef.HIFIS_Places1 != null)
                {
                    HIFIS_Places toPlace = ef.HIFIS_Places1;
                    this.toPlaceName = toPlace != null ? BaseTableMapper.LanguagePicker(toPlace.HIFIS_ReferrerCategTypes.NameE, toPlace.HIFIS_ReferrerCategTypes.NameF, authentication) + " - " + toPlace.Name : "";
                }

            }
        }
    }
}
