/*
 * Converts turnaway records between the entity model and the Turnaway service contract, in both
 * directions. ToWCF and ToWCFMini read a turnaway entity and follow its linked service, client,
 * place and reason entities to fill a contract; the mini form carries fewer fields. ToEFInsert
 * builds a new turnaway together with a new service row, its client links and its program links.
 * ToEFUpdate writes a contract's values onto an entity that is already loaded with its service.
 * Each method ends by passing its result to BaseTableMapper, and when reading, nested clients and
 * anonymous details are converted by ClientMapper and AnonymousMapper.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers {
    public class TurnawaysMapper {
        /// <summary>
        /// Builds the full contract. The initializer dereferences HIFIS_Services,
        /// HIFIS_Clients.HIFIS_People and HIFIS_ReasonsForTurnawayTypes without checks, so these
        /// must be loaded and non-null. The two place navigations and HIFIS_Anonymous are checked
        /// before use. Most service-level fields, such as organization, referrers, counts and
        /// comments, come from the linked service rather than from the turnaway row.
        /// </summary>
        public static Turnaway ToWCF(HIFIS_Turnaways ef, Authentication authentication) {
            // OrganizationName and ServiceProviderName come from the same OrgName call on the
            // service's organization, so they always hold the same text. ClientsFamily maps each
            // family link's client through the mini client form, and ReasonForTA picks between
            // NameE and NameF based on authentication.
            var wcf = new Turnaway() {
                EffectiveDateAndTime = ef.EffectiveDateAndTime,
                OnBehalfOfID = ef.OnBehalfOfID,
                ReasonsForTurnawayTypeID = ef.ReasonsForTurnawayTypeID,
                ReasonForServiceTypeID = ef.HIFIS_Services.ReasonForServiceTypeID,
                TurnawayID = (int) ef.TurnawayID,
                ServiceID = ef.ServiceID,
                OrganizationID = ef.HIFIS_Services.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication),
                ReferredByName = ef.HIFIS_Services.ReferredByName,
                FromReferrerPlaceID = ef.HIFIS_Services.FromReferrerPlaceID,
                ToReferrerPlaceID = ef.HIFIS_Services.ToReferrerPlaceID,
                NumberOfAdults = ef.HIFIS_Services.NumberOfAdults,
                NumberOfChildren = ef.HIFIS_Services.NumberOfChildren,
                Comments = ef.HIFIS_Services.Comments,
                ServiceProviderName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication),
                PrimaryClientID = (int) ef.PrimaryClientID,
                PrimaryClientFirstName = ef.HIFIS_Clients.HIFIS_People.FirstName,
                PrimaryClientLastName = ef.HIFIS_Clients.HIFIS_People.LastName,
                PrimaryClientDOB = ef.HIFIS_Clients.HIFIS_People.DOB,
                ClientsFamily = ef.HIFIS_Clients_Turnaways
                    .Select(cs => ClientMapper.ToWCFMini(cs.HIFIS_Clients, authentication)).ToList(),
                ReasonForTA = BaseTableMapper.LanguagePicker(ef.HIFIS_ReasonsForTurnawayTypes.NameE,
                    ef.HIFIS_ReasonsForTurnawayTypes.NameF, authentication),
                AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs
                    .Select(p => p.ProgramServiceProviderID).ToList()
            };
            // The service has two place navigations, and the code does not assume which one is the
            // from-referrer and which is the to-referrer. Each place is matched by PlaceID against
            // both FromReferrerPlaceID and ToReferrerPlaceID. HIFIS_Places is checked first and
            // assigns values outright; HIFIS_Places1 is checked next.
            if (ef.HIFIS_Services.HIFIS_Places != null) {
                // Geo IDs are read only when the place has an address with at least one geo
                // region, so FirstOrDefault cannot yield null here, and the first region in the
                // collection is used.
                if (ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places
                    .HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0) {
                    // Example: FromReferrerPlaceID 7 against PlaceID 7 gives that address's first
                    // GeoRegionID. FromReferrerPlaceID 7 against PlaceID 9 gives null, which
                    // leaves the field open for the HIFIS_Places1 block.
                    wcf.FromReferrerGeoID = ef.HIFIS_Services.FromReferrerPlaceID ==
                                            ef.HIFIS_Services.HIFIS_Places.PlaceID
                        ? (short?) ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : null;
                    wcf.ToReferrerGeoID = ef.HIFIS_Services.ToReferrerPlaceID ==
                                          ef.HIFIS_Services.HIFIS_Places.PlaceID
                        ? (short?) ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : null;
                }

                // A referrer name is built as the category name chosen by LanguagePicker, then " -
                // ", then the place name; for example, category "Shelter" and place "Main" give
                // "Shelter - Main". Unlike the geo IDs, the name is set even when the place has no
                // address, and a place that does not match writes an empty string.
                wcf.FromReferrerName = ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID
                    ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE,
                          ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF, authentication) +
                      " - " + ef.HIFIS_Services.HIFIS_Places.Name
                    : "";
                wcf.ToReferrerName = ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID
                    ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE,
                          ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF, authentication) +
                      " - " + ef.HIFIS_Services.HIFIS_Places.Name
                    : "";
            }

            // In this block, a geo ID is taken only when the place ID matches and the earlier
            // block left the field null, so a match on HIFIS_Places wins. If HIFIS_Places was null
            // and neither ID matches here, the referrer names stay unassigned rather than empty.
            if (ef.HIFIS_Services.HIFIS_Places1 != null) {
                if (ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places1
                    .HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0) {
                    wcf.FromReferrerGeoID = ef.HIFIS_Services.FromReferrerPlaceID ==
                                            ef.HIFIS_Services.HIFIS_Places1.PlaceID && wcf.FromReferrerGeoID == null
                        ? (short?) ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : wcf.FromReferrerGeoID;
                    wcf.ToReferrerGeoID = ef.HIFIS_Services.ToReferrerPlaceID ==
                                          ef.HIFIS_Services.HIFIS_Places1.PlaceID && wcf.ToReferrerGeoID == null
                        ? (short?) ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : wcf.ToReferrerGeoID;
                }

                // For names the precedence is reversed: a match here overwrites whatever the
                // HIFIS_Places block wrote, so if both places carry the same PlaceID, the
                // HIFIS_Places1 name is kept.
                wcf.FromReferrerName = ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID
                    ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameE,
                          ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameF, authentication) +
                      " - " + ef.HIFIS_Services.HIFIS_Places1.Name
                    : wcf.FromReferrerName;
                wcf.ToReferrerName = ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID
                    ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameE,
                          ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameF, authentication) +
                      " - " + ef.HIFIS_Services.HIFIS_Places1.Name
                    : wcf.ToReferrerName;
            }

            // Anonymous details are mapped only when the turnaway has an anonymous record;
            // otherwise Anonymous keeps the contract's default.
            if (ef.HIFIS_Anonymous != null) {
                wcf.Anonymous = AnonymousMapper.ToWCF(ef.HIFIS_Anonymous, authentication);
            }

            // This call runs after every turnaway-specific assignment, so any field it writes on
            // wcf replaces the values set above.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a lighter contract with no OnBehalfOfID, ServiceID, referrer place IDs or names,
        /// counts, comments, DOB, reason text, program IDs or anonymous details. Only the referrer
        /// geo IDs are resolved, using the same two-place precedence as ToWCF.
        /// </summary>
        public static Turnaway ToWCFMini(HIFIS_Turnaways ef, Authentication authentication) {
            var wcf = new Turnaway() {
                EffectiveDateAndTime = ef.EffectiveDateAndTime,
                ReasonsForTurnawayTypeID = ef.ReasonsForTurnawayTypeID,
                ReasonForServiceTypeID = ef.HIFIS_Services.ReasonForServiceTypeID,
                TurnawayID = (int) ef.TurnawayID,
                OrganizationID = ef.HIFIS_Services.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication),
                PrimaryClientID = (int) ef.PrimaryClientID,
                PrimaryClientFirstName = ef.HIFIS_Clients.HIFIS_People.FirstName,
                PrimaryClientLastName = ef.HIFIS_Clients.HIFIS_People.LastName,
                ClientsFamily = ef.HIFIS_Clients_Turnaways
                    .Select(cs => ClientMapper.ToWCFMini(cs.HIFIS_Clients, authentication)).ToList()
            };
            if (ef.HIFIS_Services.HIFIS_Places != null) {
                if (ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places
                    .HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0) {
                    wcf.FromReferrerGeoID = ef.HIFIS_Services.FromReferrerPlaceID ==
                                            ef.HIFIS_Services.HIFIS_Places.PlaceID
                        ? (short?) ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : null;
                    wcf.ToReferrerGeoID = ef.HIFIS_Services.ToReferrerPlaceID ==
                                          ef.HIFIS_Services.HIFIS_Places.PlaceID
                        ? (short?) ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : null;
                }
            }

            // Unlike ToWCF, this check requires an address before the block is entered, and the
            // block produces no referrer names.
            if (ef.HIFIS_Services.HIFIS_Places1 != null && ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null) {
                if (ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places1
                    .HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0) {
                    wcf.FromReferrerGeoID = ef.HIFIS_Services.FromReferrerPlaceID ==
                                            ef.HIFIS_Services.HIFIS_Places1.PlaceID &&
                                            wcf.FromReferrerGeoID == null
                        ? (short?) ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : wcf.FromReferrerGeoID;
                    wcf.ToReferrerGeoID = ef.HIFIS_Services.ToReferrerPlaceID ==
                                          ef.HIFIS_Services.HIFIS_Places1.PlaceID && wcf.ToReferrerGeoID == null
                        ? (short?) ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion
                            .FirstOrDefault().GeoRegionID
                        : wcf.ToReferrerGeoID;
                }
            }

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new turnaway and a new service row for it, without reading any stored rows.
        /// The service's start and end dates are stamped with the current local time, while
        /// wcf.EffectiveDateAndTime is stored only on the turnaway.
        /// </summary>
        public static HIFIS_Turnaways ToEFInsert(Turnaway wcf, Authentication authentication) {
            // NumberOfPeople is adults plus children; for example, 2 and 3 give 5. The sum is
            // computed as int? and cast to short, so if either count is null the sum is null and
            // the cast throws InvalidOperationException.
            var ef = new HIFIS_Services() {
                ServiceTypeID = 34,
                DateStart = DateTime.Now,
                DateEnd = DateTime.Now,
                ReasonForServiceTypeID = wcf.ReasonForServiceTypeID,
                OrganizationID = wcf.OrganizationID,
                ReferredByName = wcf.ReferredByName,
                FromReferrerPlaceID = wcf.FromReferrerPlaceID,
                ToReferrerPlaceID = wcf.ToReferrerPlaceID,
                Comments = wcf.Comments,
                NumberOfAdults = wcf.NumberOfAdults,
                NumberOfChildren = wcf.NumberOfChildren,
                NumberOfPeople = (short) ((int?) wcf.NumberOfAdults + (int?) wcf.NumberOfChildren)
            };
            // The service receives its base-table values here, before it is attached to the
            // turnaway; the turnaway, each program link and the family list each get their own
            // ToEF call later.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            HIFIS_Turnaways ret = new HIFIS_Turnaways() {PrimaryClientID = wcf.PrimaryClientID};
            // When anonymous details are supplied, the requested primary client is replaced by the
            // fixed ID 1. The anonymous counts, age category, gender and flags are then copied
            // onto a new HIFIS_Anonymous. The lines below compare family IDs and build the primary
            // client link against this replaced ID.
            if (wcf.Anonymous!=null)
            {
                if (ret.HIFIS_Anonymous == null)
                    ret.HIFIS_Anonymous = new HIFIS_Anonymous();
                ret.PrimaryClientID = 1;
                ret.HIFIS_Anonymous.NoOfAdults = wcf.Anonymous.NoOfAdults;
                ret.HIFIS_Anonymous.NoOfChildren = wcf.Anonymous.NoOfChildren;
                ret.HIFIS_Anonymous.AgeCategoryTypeID = wcf.Anonymous.AgeCategoryTypeID;
                ret.HIFIS_Anonymous.GenderTypeID = wcf.Anonymous.GenderTypeID;
                ret.HIFIS_Anonymous.PresumedAboriginalYN = wcf.Anonymous.PresumedAboriginalYN;
                ret.HIFIS_Anonymous.ObservedDisability = wcf.Anonymous.ObservedDisability;
            }
            ret.EffectiveDateAndTime = wcf.EffectiveDateAndTime;
            ret.OnBehalfOfID = wcf.OnBehalfOfID;
            ret.ReasonsForTurnawayTypeID = wcf.ReasonsForTurnawayTypeID;
            // Each family ID becomes a client-service link, marked Y only if it equals the current
            // primary client ID. A null ClientsFamilyIDs is treated as empty.
            foreach (var i in wcf.ClientsFamilyIDs ?? Enumerable.Empty<int>()) {
                ef.HIFIS_Client_Services.Add(new HIFIS_Client_Services() {
                    ClientID = i,
                    PrimaryClientYN = i == ret.PrimaryClientID ? "Y" : "N"
                });
            }
            // The primary client's Y link is added after the loop regardless of whether the family
            // list already held that ID, so such an ID gets two links.
            ef.HIFIS_Client_Services.Add(new HIFIS_Client_Services() {
                ClientID = (int) ret.PrimaryClientID,
                PrimaryClientYN = "Y"
            });
            
            // Attaching the service makes it part of the turnaway's object graph. The program
            // links below are added through this navigation, so this assignment must come first.
            ret.HIFIS_Services = ef;
            BaseTableMapper.ToEF(ret, wcf, authentication);
            // AssociatedProgramIDs is not null-coalesced the way ClientsFamilyIDs is, so it must
            // be non-null, though it may be empty. Each program link starts at the current time.
            foreach (var sp in wcf.AssociatedProgramIDs) {
                var nef = new HIFIS_Services_SP_Programs() {
                    ProgramServiceProviderID = sp,
                    DateStart = DateTime.Now
                };
                BaseTableMapper.ToEF(nef, wcf, authentication);
                ret.HIFIS_Services.HIFIS_Services_SP_Programs.Add(nef);
            }

            // The family list is assigned as a new list whose TurnawayID is the contract's value
            // as supplied. It includes the primary client only if the caller listed it.
            ret.HIFIS_Clients_Turnaways = (wcf.ClientsFamilyIDs ?? Enumerable.Empty<int>()).Select(c => new HIFIS_Clients_Turnaways() {
                ClientID = c,
                TurnawayID = wcf.TurnawayID
            }).ToList();
            BaseTableMapper.ToEF(ret.HIFIS_Clients_Turnaways, wcf, authentication);
            return ret;
        }

        /// <summary>
        /// Writes the contract onto an already loaded turnaway and its service, and returns the
        /// same instance. Here the service dates follow wcf.EffectiveDateAndTime rather than the
        /// current time, and the people count uses the same nullable sum and short cast as
        /// ToEFInsert.
        /// </summary>
        public static HIFIS_Turnaways ToEFUpdate(HIFIS_Turnaways ef, Turnaway wcf, Authentication authentication) {
            ef.HIFIS_Services.OrganizationID = wcf.OrganizationID;
            ef.HIFIS_Services.DateStart = wcf.EffectiveDateAndTime;
            ef.HIFIS_Services.DateEnd = wcf.EffectiveDateAndTime;
            ef.HIFIS_Services.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;
            ef.HIFIS_Services.ReferredByName = wcf.ReferredByName;
            ef.HIFIS_Services.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.HIFIS_Services.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.HIFIS_Services.Comments = wcf.Comments;
            ef.HIFIS_Services.NumberOfAdults = wcf.NumberOfAdults;
            ef.HIFIS_Services.NumberOfChildren = wcf.NumberOfChildren;
            ef.HIFIS_Services.NumberOfPeople = (short) ((int?) wcf.NumberOfChildren + (int?) wcf.NumberOfAdults);
            BaseTableMapper.ToEF(ef.HIFIS_Services, wcf, authentication);

            // On the non-anonymous path, the primary client and family links are rewritten from
            // the contract. HIFIS_Clients_Turnaways is replaced by a new list, while
            // client-service links are appended to the existing collection with the turnaway's
            // ServiceID; nothing here removes links already present.
            if (wcf.Anonymous==null)
            {
                ef.PrimaryClientID = wcf.PrimaryClientID;
                ef.HIFIS_Clients_Turnaways = (wcf.ClientsFamilyIDs ?? Enumerable.Empty<int>()).Select(c => new HIFIS_Clients_Turnaways() {
                    ClientID = c,
                    TurnawayID = wcf.TurnawayID
                }).ToList();
                BaseTableMapper.ToEF(ef.HIFIS_Clients_Turnaways, wcf, authentication);
                
                foreach (var i in wcf.ClientsFamilyIDs ?? Enumerable.Empty<int>()) {
                    ef.HIFIS_Services.HIFIS_Client_Services.Add(new HIFIS_Client_Services() {
                        ClientID = i,
                        PrimaryClientYN = i == ef.PrimaryClientID ? "Y" : "N",
                        ServiceID = ef.ServiceID
                    });
                }
                // As on insert, the primary client's Y link is added even if the loop already
                // created one for that ID.
                ef.HIFIS_Services.HIFIS_Client_Services.Add(new HIFIS_Client_Services() {
                    ClientID = (int) ef.PrimaryClientID,
                    PrimaryClientYN = "Y",
                    ServiceID = ef.ServiceID
                });
            }
            else
            {
                // On the anonymous path, only the existing HIFIS_Anonymous record is updated, so
                // it must already be loaded and non-null. PrimaryClientID, the family list and the
                // client-service links are left untouched.
                ef.HIFIS_Anonymous.NoOfAdults = wcf.Anonymous.NoOfAdults;
                ef.HIFIS_Anonymous.NoOfChildren = wcf.Anonymous.NoOfChildren;
                ef.HIFIS_Anonymous.AgeCategoryTypeID = wcf.Anonymous.AgeCategoryTypeID;
                ef.HIFIS_Anonymous.GenderTypeID = wcf.Anonymous.GenderTypeID;
                ef.HIFIS_Anonymous.PresumedAboriginalYN = wcf.Anonymous.PresumedAboriginalYN;
                ef.HIFIS_Anonymous.ObservedDisability = wcf.Anonymous.ObservedDisability;
            }
            // These fields are applied on both paths, and the turnaway's own base-table values are
            // set last.
            ef.EffectiveDateAndTime = wcf.EffectiveDateAndTime;
            ef.OnBehalfOfID = wcf.OnBehalfOfID;
            ef.ReasonsForTurnawayTypeID = wcf.ReasonsForTurnawayTypeID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
