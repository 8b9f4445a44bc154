/*
 * Manages organizations and the shelters they run: it reads organizations as trees or filtered
 * pick lists, creates and edits them with their contacts, addresses, cluster, mandatory-field rows
 * and default rights, sets per-organization mandatory fields, and maintains rooms, beds, bed
 * status history and bed count history. Every method works through DataRepository instances built
 * on one UnitOfWork, queuing adds, updates and removals and then calling UnitOfWork.SaveChanges.
 * Entities are turned into WCF contracts, and back, by the mapper classes. Changes that can alter
 * the number of usable beds end in OnChangeToBedCount, which writes and saves a
 * HIFIS_BedCountHistory snapshot. These changes are organization activation or creation, room and
 * bed additions, removals and updates, and the dated bed activation run.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Holds one repository per table it touches and exposes the organization, shelter,
    /// mandatory-field and bed-count operations; the private helpers at the end do the tree walks
    /// and the bed-count snapshots, and the ones in the Settings region rewrite per-organization
    /// lists.
    /// </summary>
    class OrganizationBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// One repository per table, all assigned in the constructor; nothing reassigns them
        /// afterwards.
        /// </summary>
        private DATA.Repositories.DataRepository<HIFIS_Addresses> drAddresses;
        private DATA.Repositories.DataRepository<HIFIS_Addresses_GeoRegion> drAddressesGeo;
        private DATA.Repositories.DataRepository<HIFIS_DigitalContacts> drContacts;
        private DATA.Repositories.DataRepository<HIFIS_Organizations> drOrgs;
        private DATA.Repositories.DataRepository<HIFIS_ServiceTypes> drServiceTypes;
        private DATA.Repositories.DataRepository<HIFIS_GenderTypes> drGenderTypes;
        private DATA.Repositories.DataRepository<HIFIS_OrgAttributeTypes> drOrgAttributeTypes;
        private DATA.Repositories.DataRepository<HIFIS_ServicesOfferedTypes> drServicesOfferedTypes;
        private DATA.Repositories.DataRepository<HIFIS_Organization_GenderTypes> drOrgGenderTypeLists;
        private DATA.Repositories.DataRepository<HIFIS_Organization_OrgAttributeTypes> drOrgAttributesList;
        private DATA.Repositories.DataRepository<HIFIS_Organization_ServicesOffered> drOrgServicesOfferedList;
        private DATA.Repositories.DataRepository<HIFIS_Mandatories> drMandatories;
        private DATA.Repositories.DataRepository<HIFIS_MandatoryModuleSection> drMandatoryModuleSection;
        private DATA.Repositories.DataRepository<HIFIS_MandatoryModuleTypes> drMandatoryModuleTypes;
        private DATA.Repositories.DataRepository<HIFIS_MandatorySubSectionTypes> drMandatorySubSectionTypes;
        private DATA.Repositories.DataRepository<HIFIS_Organizations_Mandatories> drOrgMandatories;
        private DATA.Repositories.DataRepository<HIFIS_Beds> drBeds;
        private DATA.Repositories.DataRepository<HIFIS_BedStatusHistory> drBedStatusHistory;
        private DATA.Repositories.DataRepository<HIFIS_Rooms> drRooms;
        /// <summary>
        /// The protected repositories are also reachable from classes that derive from this one;
        /// the private ones only from inside this class.
        /// </summary>
        protected DATA.Repositories.DataRepository<HIFIS_Reservations> drReservations;
        protected DATA.Repositories.DataRepository<HIFIS_Places> drPlaces;
        protected DATA.Repositories.DataRepository<HIFIS_User_Organization> drUserOrgs;
        protected DATA.Repositories.DataRepository<HIFIS_Rights> drRights;
        protected DATA.Repositories.DataRepository<HIFIS_User_Rights> drUserRights;
        private DATA.Repositories.DataRepository<HIFIS_UserProfiles> drUserProfiles;
        private DATA.Repositories.DataRepository<HIFIS_Cluster> drCluster;
        private DATA.Repositories.DataRepository<HIFIS_Registration> drRegistration;

        private DATA.Repositories.DataRepository<HIFIS_BedCountHistory> drBedCountHistory;
        protected DATA.Repositories.DataRepository<HIFIS_Stays> drStays;


        /// <summary>
        /// Builds every repository field on the UnitOfWork handed to the base class, the same unit
        /// whose SaveChanges the methods below call after queuing changes through these
        /// repositories.
        /// </summary>
        public OrganizationBusinessRules(DATA.UnitsOfWork.UnitOfWork UnitOfWork) :base(UnitOfWork)
        {
            this.drOrgs = new DATA.Repositories.DataRepository<HIFIS_Organizations>(this.UnitOfWork);
            this.drContacts = new DATA.Repositories.DataRepository<HIFIS_DigitalContacts>(this.UnitOfWork);
            this.drAddresses = new DATA.Repositories.DataRepository<HIFIS_Addresses>(this.UnitOfWork);
            this.drAddressesGeo = new DATA.Repositories.DataRepository<HIFIS_Addresses_GeoRegion>(this.UnitOfWork);
            this.drServiceTypes = new DATA.Repositories.DataRepository<HIFIS_ServiceTypes>(this.UnitOfWork);
            this.drRights = new DATA.Repositories.DataRepository<HIFIS_Rights>(this.UnitOfWork);
            this.drUserRights = new DATA.Repositories.DataRepository<HIFIS_User_Rights>(this.UnitOfWork);
            this.drGenderTypes = new DATA.Repositories.DataRepository<HIFIS_GenderTypes>(this.UnitOfWork);
            this.drOrgAttributeTypes = new DATA.Repositories.DataRepository<HIFIS_OrgAttributeTypes>(this.UnitOfWork);
            this.drServicesOfferedTypes = new DATA.Repositories.DataRepository<HIFIS_ServicesOfferedTypes>(this.UnitOfWork);
            this.drOrgGenderTypeLists = new DATA.Repositories.DataRepository<HIFIS_Organization_GenderTypes>(this.UnitOfWork);
            this.drOrgAttributesList = new DATA.Repositories.DataRepository<HIFIS_Organization_OrgAttributeTypes>(this.UnitOfWork);
            this.drOrgServicesOfferedList = new DATA.Repositories.DataRepository<HIFIS_Organization_ServicesOffered>(this.UnitOfWork);
            this.drMandatories = new DATA.Repositories.DataRepository<HIFIS_Mandatories>(this.UnitOfWork);
            this.drMandatoryModuleSection = new DATA.Repositories.DataRepository<HIFIS_MandatoryModuleSection>(this.UnitOfWork);
            this.drMandatoryModuleTypes = new DATA.Repositories.DataRepository<HIFIS_MandatoryModuleTypes>(this.UnitOfWork);
            this.drMandatorySubSectionTypes = new DATA.Repositories.DataRepository<HIFIS_MandatorySubSectionTypes>(this.UnitOfWork);
            this.drOrgMandatories = new DATA.Repositories.DataRepository<HIFIS_Organizations_Mandatories>(this.UnitOfWork);
            this.drUserOrgs = new DATA.Repositories.DataRepository<HIFIS_User_Organization>(this.UnitOfWork);
            this.drUserProfiles = new DATA.Repositories.DataRepository<HIFIS_UserProfiles>(this.UnitOfWork);
            this.drBeds = new DATA.Repositories.DataRepository<HIFIS_Beds>(this.UnitOfWork);
            this.drBedStatusHistory = new DATA.Repositories.DataRepository<HIFIS_BedStatusHistory>(this.UnitOfWork);
            this.drRooms = new DATA.Repositories.DataRepository<HIFIS_Rooms>(this.UnitOfWork);
            this.drReservations = new DATA.Repositories.DataRepository<HIFIS_Reservations>(this.UnitOfWork);
            this.drPlaces = new DATA.Repositories.DataRepository<HIFIS_Places>(this.UnitOfWork);
            this.drStays = new DATA.Repositories.DataRepository<HIFIS_Stays>(this.UnitOfWork);
            this.drCluster = new DATA.Repositories.DataRepository<HIFIS_Cluster>(this.UnitOfWork);
            this.drRegistration = new DATA.Repositories.DataRepository<HIFIS_Registration>(this.UnitOfWork);
            this.drBedCountHistory = new DATA.Repositories.DataRepository<HIFIS_BedCountHistory>(this.UnitOfWork);
        }

        /// <summary>
        /// Returns only the roots of the organization tree; every other organization is reachable
        /// through its parent's ChildOrganizations, as built by _GetOrganizations.
        /// </summary>
        public List<OrganizationBasic> GetAllOrganizations(Authentication authentication)
        {
            return this._GetOrganizations(authentication);
        }

        /// <summary>
        /// Returns the IDs of organizations with PrivacyYN "Y", whether active or not.
        /// </summary>
        public List<int> GetAllPrivacyEnabledOrganizationIDs(Authentication authentication)
        {
            return this.drOrgs.Get()
                .Where(sp => sp.PrivacyYN == "Y")
                .Select(sp => sp.OrganizationID)
                .ToList();
        }

        /// <summary>
        /// Returns the descendants of OrgID flattened depth-first, without OrgID itself; when OrgID
        /// is inactive or unknown the list is empty, because _GetOrganizationsGroup only starts
        /// from an active root. The empty list created first is simply replaced by the helper's
        /// result.
        /// </summary>
        public List<OrganizationBasic> GetAllOrganizationsUnderOrgID(int OrgID, Authentication authentication)
        {
            var AllOrgContracts = new List<OrganizationBasic>();

            AllOrgContracts = this._GetOrganizationsGroup(OrgID, authentication);


            return AllOrgContracts;

        }

        /// <summary>
        /// Same walk as GetAllOrganizationsUnderOrgID, but each descendant is returned as a
        /// ListItem through the ListItem overload of RecursiveChildOrgAdder.
        /// </summary>
        public List<ListItem> GetChildOrganizationsUnderOrgID(int OrgID, Authentication authentication)
        {
            var AllOrgContracts = new List<ListItem>();


            AllOrgContracts = this._GetListOrganizationsGroup(OrgID, authentication);


            return AllOrgContracts;

        }



        /// <summary>
        /// Looks up by ID and hands the entity, or null when no row matches, to OrganizationToWcf;
        /// GetOrganizationMeta, GetOrganizationBasic and GetOrganizationSettings follow the same
        /// pattern with other mappers and so produce other contract shapes.
        /// </summary>
        public OrganizationTombstone GetOrganization(int OrganizationID, Authentication authentication)
        {
            OrganizationTombstone orgWCF = null;

            var orgEF = drOrgs.Get(f => f.OrganizationID == OrganizationID).FirstOrDefault();
            orgWCF = DOMAIN.Mappers.OrganizationMapper.OrganizationToWcf(orgEF, authentication);

            return orgWCF;
        }

        public OrganizationTombstone GetOrganizationMeta(int orgID, Authentication authentication)
        {
            OrganizationTombstone orgWCF = null;

            HIFIS_Organizations orgEF = drOrgs.Get(f => f.OrganizationID == orgID).FirstOrDefault();
            orgWCF = DOMAIN.Mappers.OrganizationMapper.OrganizationToWcf_Meta(orgEF, authentication);

            return orgWCF;
        }

        public OrganizationBasic GetOrganizationBasic(int OrganizationID, Authentication authentication)
        {
            OrganizationBasic orgWCF = null;

            var orgEF = drOrgs.Get(f => f.OrganizationID == OrganizationID).FirstOrDefault();
            orgWCF = DOMAIN.Mappers.OrganizationMapper.ToWcf(orgEF, authentication);

            return orgWCF;
        }


        /// <summary>
        /// Builds the name-sorted pick list of active organizations a user may see. An organization
        /// qualifies when PrivacyYN is "N", when it is the caller's current organization, or when a
        /// HIFIS_User_Organization row links it to the caller. With excludeOrgID 5, organization 5
        /// is left out even if it passes those tests; with null nothing is excluded.
        /// </summary>
        public List<ListItem> GetOrganizationList(int? excludeOrgID, Authentication authentication)
        {
            IEnumerable<HIFIS_Organizations> orgEF = null;
            if (excludeOrgID.HasValue)
            {
                // ToList runs the filter in the database, and the OrderBy after it sorts the
                // loaded rows by Name in memory; the else branch is the same query without the
                // exclusion.
                orgEF = drOrgs.Get(f => f.ActiveYN.Equals("Y") && f.OrganizationID != excludeOrgID && (f.PrivacyYN == "N" || f.OrganizationID == authentication.CurrentOrgID || f.HIFIS_User_Organization.Any(x => x.UserId == authentication.userID && x.OrganizationID == f.OrganizationID))).ToList()
                    .OrderBy(f => f.Name);
            }
            else
            {
                orgEF = drOrgs.Get(f => f.ActiveYN.Equals("Y") && (f.PrivacyYN == "N" || f.OrganizationID == authentication.CurrentOrgID || f.HIFIS_User_Organization.Any(x => x.UserId == authentication.userID && x.OrganizationID == f.OrganizationID))).ToList()
                    .OrderBy(f => f.Name);
            }

            List<ListItem> orgsWCF = new List<ListItem>();
            orgsWCF.AddRange(orgEF.Select(ef => SharedMapper.ToWCF(ef, authentication)));

            return orgsWCF;
        }


        /// <summary>
        /// Includes every organization, active or not, private or not, sorted by Name. The extra
        /// true argument picks a different SharedMapper.ToWCF overload than GetAllOrganizationList
        /// below uses, which is the only difference between the two methods.
        /// </summary>
        public List<ListItem> GetAllOrganizationAgeGroupList(Authentication authentication)
        {

            var orgEF = drOrgs.Get().ToList()
                    .OrderBy(f => f.Name);

            List<ListItem> orgsWCF = new List<ListItem>();
            orgsWCF.AddRange(orgEF.Select(ef => SharedMapper.ToWCF(ef, authentication, true)));

            return orgsWCF;
        }


        /// <summary>
        /// Unlike GetOrganizationList, this requires the caller to be linked to the organization
        /// through HIFIS_User_Organization and to share the caller's current cluster, and an
        /// inactive organization still passes when it is the caller's current one. Example: a user
        /// in cluster 3 whose current organization 12 is inactive still sees 12, but not an active
        /// organization of cluster 4.
        /// </summary>
        public List<ListItem> GetOrganizationListByClusterID(int? excludeOrgID, Authentication authentication)
        {
            IEnumerable<HIFIS_Organizations> orgEF = null;

            if (excludeOrgID.HasValue)
            {
                orgEF = drOrgs.Get(f => (f.ActiveYN.Equals("Y") || authentication.CurrentOrgID == f.OrganizationID)
                                                && f.OrganizationID != excludeOrgID && f.ClusterID == authentication.CurrentClusterID
                                                && f.HIFIS_User_Organization.Any(x => x.UserId == authentication.userID && x.OrganizationID == f.OrganizationID)).ToList()
                                                .OrderBy(f => f.Name);
            }
            else
            {
                orgEF = drOrgs.Get(f => (f.ActiveYN.Equals("Y") || authentication.CurrentOrgID == f.OrganizationID) &&
                                                f.ClusterID == authentication.CurrentClusterID && f.HIFIS_User_Organization.Any(x => x.UserId == authentication.userID && x.OrganizationID == f.OrganizationID)).ToList()
                                                .OrderBy(f => f.Name);
            }
            List<ListItem> orgsWCF = new List<ListItem>();

            /* Private organizations that are not the current organization and that the user is not a member of
             * are shown with the name "Private" instead of their own name; the super user (ID 1) sees
             * "Private - " followed by the organization's name. */

            orgEF.Where(x => x.PrivacyYN == "Y" 
                        && (authentication.CurrentOrgID != x.OrganizationID 
                        && !x.HIFIS_User_Organization.Any(y => y.UserId == authentication.userID && y.OrganizationID == x.OrganizationID)))
                        .ToList()
                        .ForEach(x => x.Name = BaseTableMapper.LanguagePicker("Private", "Privé", authentication) + (authentication.userID == 1? " - " + x.Name : ""));
            orgsWCF.AddRange(orgEF.Select(ef => SharedMapper.ToWCF(ef, authentication)));

            
            return orgsWCF;
        }

        public List<ListItem> GetAllOrganizationList(Authentication authentication)
        {

            var orgEF = drOrgs.Get().ToList()
                    .OrderBy(f => f.Name);

            List<ListItem> orgsWCF = new List<ListItem>();
            orgsWCF.AddRange(orgEF.Select(ef => SharedMapper.ToWCF(ef, authentication)));

            return orgsWCF;
        }

        /// <summary>
        /// Creates the organization when OrganizationID is 0 and otherwise edits it; ObjectID of
        /// the result is the saved ID. Order: validate the contract, reject a duplicate name,
        /// reject a parent in another cluster, queue the entity and its related rows, save, write a
        /// bed count snapshot, and for a new organization copy lookups and give the creator rights.
        /// An exception inside the main try becomes validation messages and is returned at once.
        /// </summary>
        public WCFValidationResult UpdateOrganization(OrganizationTombstone pOrgTombstone, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);
            // Loaded before validation; for a new organization this finds nothing and is replaced
            // below, for an edit it is the row the mapper writes into.
            var orgEF = drOrgs.Get(f => f.OrganizationID.Equals(pOrgTombstone.OrganizationID)).FirstOrDefault();

            // When validation fails, retval already holds the validator's messages and reaches the
            // final return unchanged.
            if (DataObjectValidator.TryValidate(pOrgTombstone, ref retval))
            {
                try
                {
                    // The name must be unique among the other organizations; the ID test keeps an
                    // edit from clashing with its own row. For a new organization the ID is 0, so
                    // any existing organization with the same name is a clash.
                    List<HIFIS_Organizations> newOrganizationNames = drOrgs.Get(p => p.Name == pOrgTombstone.Name && p.OrganizationID != pOrgTombstone.OrganizationID).ToList();

                    if (newOrganizationNames.Count >= 1)
                    {
                        retval.ValidationMessages.Add(HIFIS.ENUMS.Labels.Labels.DuplicateSPName);
                        retval.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.BusinessRulesErrors;
                        return retval;
                    }

                    // A parent must be in the same cluster as the organization being saved.
                    // Example: parent in cluster 3 and ClusterID 4 on the contract stops the save
                    // with ClusterAndPrimaryProviderMatchError.
                    if (pOrgTombstone.ParentOrganizationID != null)
                    {
                        var parentOrgEF = drOrgs.Get(f => f.OrganizationID.Equals((pOrgTombstone.ParentOrganizationID ?? 0))).FirstOrDefault();
                        if (!(pOrgTombstone.ClusterID == parentOrgEF.ClusterID))
                        {
                            retval.ValidationMessages.Add(HIFIS.ENUMS.Labels.Labels.ClusterAndPrimaryProviderMatchError);
                            retval.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.BusinessRulesErrors;
                            return retval;
                        }
                    }

                    // Store existing SP Active Status before any changes
                    string SPstartingActiveStatus = "";

                    // Flag New SP Profiles to trigger bed count history later
                    bool newSPFlag = false;

                    // New-organization branch. Contacts, addresses, place, cluster, mandatories,
                    // rights and lists are all queued before drOrgs.Add and committed by the
                    // single SaveChanges after the branch.
                    if (pOrgTombstone.OrganizationID == 0)
                    {
                        orgEF = new HIFIS_Organizations();
                        orgEF = OrganizationMapper.OrganizationToEF(pOrgTombstone, orgEF, authentication);

                        //Contact Data
                        if (pOrgTombstone.Telephone1 != null)
                        {
                            // Each contact field that is not null becomes its own
                            // HIFIS_DigitalContacts row. The number given to the mapper is the
                            // type code paired with that field: 11 with Telephone1, 7 with Fax, 8
                            // with Email and 10 with Web. The edit branch uses the same pairs.
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 11, authentication));
                        }
                        if (pOrgTombstone.Fax != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 7, authentication));
                        }
                        if (pOrgTombstone.Email != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 8, authentication));
                        }
                        if (pOrgTombstone.Web != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 10, authentication));
                        }
                        //Address Data
                        if (pOrgTombstone.AddressDetails != null)
                        {
                            // The address row is added to its repository and also linked through
                            // the navigation property, so the organization points at it once both
                            // are saved.
                            var addressEF = new HIFIS_Addresses();
                            addressEF = DOMAIN.Mappers.AddressMapper.ToEF(pOrgTombstone.AddressDetails, authentication);
                            drAddresses.Add(addressEF);
                            orgEF.HIFIS_Addresses = addressEF;
                        }
                        if (pOrgTombstone.ReferrerCategTypeID != null)
                        {
                            // When a referrer category is given, the organization is also recorded
                            // as a place that can be referred from and to. The place carries the
                            // same name and cluster and, when there are address details, an
                            // address of its own: a second HIFIS_Addresses row is mapped from the
                            // same AddressDetails rather than shared with the organization.
                            HIFIS_Places place = new HIFIS_Places();
                            place.Name = pOrgTombstone.Name;
                            place.PlaceTypeID = 4; //ALWAYS ALWAYS SET AS REFERFROM!!!!
                            place.ReferrerCategTypeID = pOrgTombstone.ReferrerCategTypeID;
                            place.ReferableFromYN = "Y";
                            place.ReferableToYN = "Y";
                            place.ActiveYN = "Y";
                            if (pOrgTombstone.AddressDetails != null)
                            {
                                var addressEF = new HIFIS_Addresses();
                                addressEF = DOMAIN.Mappers.AddressMapper.ToEF(pOrgTombstone.AddressDetails, authentication);
                                drAddresses.Add(addressEF);
                                place.HIFIS_Addresses = addressEF;
                            }
                            place.ClusterID = pOrgTombstone.ClusterID;
                            BaseTableMapper.ToEF(place, pOrgTombstone, authentication);
                            //Least time consuming to use servicesOfferedlist solution tbh just do the same 
                            foreach (var serviceOfferedWCF in pOrgTombstone.ServicesOffered)
                            {
                                // Each services-offered type ID on the contract also becomes a
                                // HIFIS_Places_ServicesOffered row on the place. ServicesOffered
                                // must not be null here, nor later in
                                // UpdateOrgServicesOfferedList.
                                var serviceOfferedEF = new HIFIS_Places_ServicesOffered();
                                BaseTableMapper.ToEF(serviceOfferedEF, pOrgTombstone, authentication);
                                serviceOfferedEF.ServicesOfferedTypeID = serviceOfferedWCF;
                                place.HIFIS_Places_ServicesOffered.Add(serviceOfferedEF);
                            }
                            drPlaces.Add(place);
                        }
                        //If we're creating a new cluster instead of an existing one
                        if (!pOrgTombstone.JoinCluster)
                        {
                            // JoinCluster false creates a fresh cluster for this organization and
                            // links it through HIFIS_Cluster, so the cluster's ID is set on save.
                            // When it is true, the contract's ClusterID is used as given.
                            HIFIS_Cluster cluster = new HIFIS_Cluster();
                            // A ClusterName that is null or a single space falls back to the
                            // organization name; an empty string or other whitespace is kept as
                            // given.
                            if (pOrgTombstone.ClusterName == null || pOrgTombstone.ClusterName.Equals(" ")) //if null or " " set same as org name
                            {
                                cluster.Name = pOrgTombstone.Name;
                            }
                            else
                            {
                                cluster.Name = pOrgTombstone.ClusterName;
                            }

                            // A new cluster starts with all five Y/N options off and with
                            // thresholds of 30, 90 and 10.
                            cluster.EnforceConsentYN = BaseTableMapper.YNBoolean(false);
                            cluster.EnableSharingYN = BaseTableMapper.YNBoolean(false);
                            cluster.RestrictClientSearchYN = BaseTableMapper.YNBoolean(false);
                            cluster.EnableAttestationYN = BaseTableMapper.YNBoolean(false);
                            cluster.ShelterStaysInHousingYN = BaseTableMapper.YNBoolean(false);
                            cluster.HousingInactivityThreshold = 30;
                            cluster.InactivityThreshold = 90;
                            cluster.DiversionFollowUpDays = 10;
                            // Takes the ID of the first HIFIS_Registration row the query returns.
                            // With no registration rows, FirstOrDefault yields null and the .ID
                            // access throws, which the catch below turns into a validation result.
                            cluster.RegistrationID = drRegistration.Get().FirstOrDefault().ID;
                            drCluster.Add(cluster);
                            orgEF.HIFIS_Cluster = cluster;
                        }
                        else
                        {
                            orgEF.ClusterID = pOrgTombstone.ClusterID;
                        }

                        //if not null (i.e. has a parent organization), use the Parent org's CFAW values
                        if (pOrgTombstone.ParentOrganizationID != null)
                        {
                            // A child organization copies the parent's childhood, youth, senior
                            // and family-head-minimum ages when it is created; this method copies
                            // nothing from later changes to the parent.
                            var parentOrgEF = drOrgs.Get(f => f.OrganizationID == pOrgTombstone.ParentOrganizationID).FirstOrDefault();
                            orgEF.ChildhoodAge = parentOrgEF.ChildhoodAge;
                            orgEF.YouthAge = parentOrgEF.YouthAge;
                            orgEF.SeniorAge = parentOrgEF.SeniorAge;
                            orgEF.FamilyHeadAgeMin = parentOrgEF.FamilyHeadAgeMin;
                        }

                        //if no copy sp value is present (i.e. is null), then do the default mandatories stuff, otherwise
                        //do the stuff to copy from existing org/sp
                        if (pOrgTombstone.CopyMandatoriesFromSP == null)
                        {
                            // A null CopyMandatoriesFromSP seeds one mandatory row per
                            // HIFIS_Mandatories entry with every flag "N". Otherwise the rows of
                            // the named organization are copied with their forced flags cleared.
                            InsertDefaultOrgMandatoriesList(pOrgTombstone);
                        }
                        else
                        {
                            CopyNewMandatoriesFromServiceProvider(pOrgTombstone);
                        }

                        BaseTableMapper.ToEF(orgEF, pOrgTombstone, authentication);
                        // Called with isUser false, so this default account goes to user 1. A
                        // caller other than user 1 gets a second account of their own after the
                        // first save further down.
                        InsertOrgDefaultAdminAccount(pOrgTombstone, authentication);
                        UpdateOrgGenderList(pOrgTombstone);
                        UpdateOrgAttributeList(pOrgTombstone);
                        UpdateOrgServicesOfferedList(pOrgTombstone);
                        drOrgs.Add(orgEF);

                        // Marks the save as a creation, so a bed count snapshot with zero counts
                        // is written after saving.
                        newSPFlag = true;

                    }
                    else
                    {
                        // Record starting Status of SP before changing
                        // Required for Bed Count History added in OnChangeToCount Function
                        SPstartingActiveStatus = drOrgs.Get(p => p.OrganizationID == pOrgTombstone.OrganizationID).FirstOrDefault().ActiveYN;

                        // Edit branch. The stored ActiveYN is captured just above, before
                        // OrganizationToEF writes the contract onto the tracked entity, so it
                        // still holds the old value for the comparison after saving.
                        orgEF = OrganizationMapper.OrganizationToEF(pOrgTombstone, orgEF, authentication);
                        if (orgEF.HIFIS_DigitalContacts.Count != 0)
                        {
                            // Contacts are replaced, not merged. Every contact row of the
                            // organization is removed and one row is added back per non-null
                            // field, so clearing Fax on the contract deletes the fax contact.
                            drContacts.RemoveAll(f => f.OrganizationID == pOrgTombstone.OrganizationID);
                        }
                        //Contact Data
                        if (pOrgTombstone.Telephone1 != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 11, authentication));
                        }
                        if (pOrgTombstone.Fax != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 7, authentication));
                        }
                        if (pOrgTombstone.Email != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 8, authentication));
                        }
                        if (pOrgTombstone.Web != null)
                        {
                            drContacts.Add(OrganizationMapper.ToEF(pOrgTombstone, 10, authentication));
                        }
                        //Address Data

                        
                        if (pOrgTombstone.AddressDetails != null)
                        {
                            //update Address Data
                            var addressEF = orgEF.HIFIS_Addresses;
                            // Writes the contract's address onto the organization's existing
                            // address entity through ref.
                            AddressMapper.ToEF(pOrgTombstone.AddressDetails, ref addressEF, authentication);
                            // Geo-region links are replaced only when GeoRegionIDs is not null: a
                            // null list keeps the old links, while an empty list removes them all.
                            if (pOrgTombstone.AddressDetails.GeoRegionIDs != null)
                            {
                                //Delete all then Add All because if it's the same then it's the same amount of delete & add
                                //as every other method but this is cleaner and easier to maintain
                                drAddressesGeo.RemoveAll(g => g.AddressID == pOrgTombstone.AddressDetails.AddressID);
                                foreach (short geoRegionID in pOrgTombstone.AddressDetails.GeoRegionIDs)
                                {
                                    drAddressesGeo.Add(new HIFIS_Addresses_GeoRegion()
                                    {
                                        AddressID = pOrgTombstone.AddressDetails.AddressID,
                                        GeoRegionID = geoRegionID
                                    });
                                }
                            }
                            BaseTableMapper.ToEF(addressEF, pOrgTombstone, authentication);
                            drAddresses.Update(addressEF);
                        }

                        BaseTableMapper.ToEF(orgEF, pOrgTombstone, authentication);
                        UpdateOrgGenderList(pOrgTombstone);
                        UpdateOrgAttributeList(pOrgTombstone);
                        UpdateOrgServicesOfferedList(pOrgTombstone);
                        // The gender, attribute and services-offered lists are rewritten for the
                        // existing ID before the organization itself is queued as updated.
                        drOrgs.Update(orgEF);
                    }
                    // One SaveChanges commits everything queued in either branch. For a new
                    // organization this is where OrganizationID gets its generated value, which is
                    // why ObjectID is read afterwards.
                    UnitOfWork.SaveChanges();
                    retval.ObjectID = orgEF.OrganizationID;

                    // Conditional checks if starting active status differs from active status after saving or when new SP flag is true
                    if (!SPstartingActiveStatus.Equals(pOrgTombstone.Active) || newSPFlag)
                    {
                        // flag checks for new SP Profile, sends 0 flagged values for new SP to trigger Bed Count History
                        int useThisOrgID = newSPFlag == false ? pOrgTombstone.OrganizationID : orgEF.OrganizationID;

                        // A snapshot is written when the organization is new, or when the stored
                        // ActiveYN differs from the contract's Active string: stored "Y" with
                        // Active "N" writes one, "Y" with "Y" does not. For a new organization the
                        // generated ID is passed, and newSPFlag makes both counts 0.
                        OnChangeToBedCount(useThisOrgID, newSPFlag, pOrgTombstone.Active, authentication);
                    }

                }
                catch (Exception eError)
                {
                    Helper.FormatErrorMessageValidationResults(ref retval, eError);
                    return retval;
                }
                // Runs only after a successful save of a new organization. Failures here add
                // messages to retval but leave the saved organization in place.
                if (pOrgTombstone.OrganizationID == 0)
                {
                    try
                    {
                        var api = new HIFISEntities();
                        // Uses a separate HIFISEntities context to call
                        // CopyLookupsForNewOrganizationID with the new ID and the
                        // CopyLookupsFromSP source.
                        api.CopyLookupsForNewOrganizationID(orgEF.OrganizationID, pOrgTombstone.CopyLookupsFromSP);
                    }
                    catch (Exception ex)
                    {
                        retval.ValidationMessages.Add(HIFIS.ENUMS.Labels.Labels.msgErrorWhenCreatingLookupSubscriptions);
                        Helper.FormatErrorMessageValidationResults(ref retval, ex);
                    }
                    if (!(authentication.userID == 1))
                    {
                        //if the current user is NOT the super user, we need to add the relevant rights for the currently logged in user
                        // since they will be the ones to create the organization and we do not want to leave them out in the cold
                        pOrgTombstone.OrganizationID = orgEF.OrganizationID;
                        // The contract's ID was set to the generated one on the line above, so the
                        // account links to the new organization. The current user then gets a link
                        // row and one allowed row per right, saved separately.
                        InsertOrgDefaultAdminAccount(pOrgTombstone, authentication, true);
                        UnitOfWork.SaveChanges();
                    }

                }

                
            }
            return retval;

        }
        
        /// <summary>
        /// Builds the organization tree from all organizations and returns its top level organizations,
        /// each child organization being appended to its parent's ChildOrganizations
        /// </summary>
        private List<OrganizationBasic> _GetOrganizations(Authentication authentication)
        {
            // Each organization is visited once. orgsAlreadyAdded lets the loop skip a parent that
            // was already built while one of its children was being added.
            var orgsAlreadyAdded = new List<int>();
            var topOrgContracts = new List<OrganizationBasic>();
            var allOrgContracts = new List<OrganizationBasic>();

            // All organizations are loaded in one query, so the recursion tests parent membership
            // against this in-memory list.
            var allEntityOrganizations = drOrgs.Get().ToList();
            foreach (var org in allEntityOrganizations)
            {
                RecursiveParentOrgAdder(org, orgsAlreadyAdded, allOrgContracts, topOrgContracts, allEntityOrganizations, authentication);
            }

            return topOrgContracts;
        }

        /// <summary>
        /// Starts from OrgID only if it is active, which gives at most one row, then collects all
        /// its descendants depth-first through RecursiveChildOrgAdder; descendants are included
        /// whatever their ActiveYN.
        /// </summary>
        private List<OrganizationBasic> _GetOrganizationsGroup(int OrgID, Authentication authentication)
        {
            var AllOrgContracts = new List<OrganizationBasic>();
            var selectedOrgEF = drOrgs.Get(f => f.OrganizationID == OrgID && f.ActiveYN.Equals("Y")).ToList();

            foreach (var org in selectedOrgEF)
            {
                RecursiveChildOrgAdder(org, AllOrgContracts, OrgID, authentication);
            }
            return AllOrgContracts;

        }
        /// <summary>
        /// Same walk as _GetOrganizationsGroup, producing ListItem entries.
        /// </summary>
        private List<ListItem> _GetListOrganizationsGroup(int OrgID, Authentication authentication)
        {
            var AllOrgContracts = new List<ListItem>();
            var selectedOrgEF = drOrgs.Get(f => f.OrganizationID == OrgID && f.ActiveYN.Equals("Y")).ToList();

            foreach (var org in selectedOrgEF)
            {
                RecursiveChildOrgAdder(org, AllOrgContracts, OrgID, authentication);
            }
            return AllOrgContracts;

        }

        #region " Settings "

        /// <summary>
        /// Returns active gender types ordered by their name in the caller's language. ToList loads
        /// them first because the sort key calls LanguagePicker, which runs in memory. The two list
        /// methods below follow the same pattern.
        /// </summary>
        public List<ListItem> GetGenderServedList(Authentication authentication)
        {
            var genderTypesEF = this.drGenderTypes.Get(f => f.ActiveYN.Equals("Y")).ToList()
                .OrderBy(f => DOMAIN.Mappers.BaseTableMapper.LanguagePicker(f.NameE, f.NameF, authentication));

            List<ListItem> genderTypesWCF = new List<ListItem>();
            genderTypesWCF.AddRange(genderTypesEF.Select(ef => DOMAIN.Mappers.SharedMapper.ToWCF(ef, authentication)));

            return genderTypesWCF;
        }

        public List<ListItem> GetServicesOfferedList(Authentication authentication)
        {
            var serviceTypesEF = this.drServicesOfferedTypes.Get(f => f.ActiveYN.Equals("Y")).ToList()
                .OrderBy(f => DOMAIN.Mappers.BaseTableMapper.LanguagePicker(f.NameE, f.NameF, authentication));

            List<ListItem> serviceTypesWCF = new List<ListItem>();
            serviceTypesWCF.AddRange(serviceTypesEF.Select(ef => DOMAIN.Mappers.SharedMapper.ToWCF(ef, authentication)));

            return serviceTypesWCF;
        }

        public List<ListItem> GetOtherAttributesList(Authentication authentication)
        {
            var otherTypesEF = this.drOrgAttributeTypes.Get(f => f.ActiveYN.Equals("Y")).ToList()
                .OrderBy(f => DOMAIN.Mappers.BaseTableMapper.LanguagePicker(f.NameE, f.NameF, authentication));

            List<ListItem> otherTypesWCF = new List<ListItem>();
            otherTypesWCF.AddRange(otherTypesEF.Select(ef => DOMAIN.Mappers.SharedMapper.ToWCF(ef, authentication)));

            return otherTypesWCF;
        }


        /// <summary>
        /// Replaces the organization's gender links: it removes every existing row for the ID and
        /// adds one per entry of GendersServed, so an empty list leaves none. GendersServed must
        /// not be null.
        /// </summary>
        private void UpdateOrgGenderList(OrganizationTombstone wcf)
        {
            drOrgGenderTypeLists.RemoveAll(ef => ef.OrganizationID == wcf.OrganizationID);
            foreach (short newItem in wcf.GendersServed)
            {
                drOrgGenderTypeLists.Add(new HIFIS_Organization_GenderTypes()
                {
                    OrganizationID = wcf.OrganizationID,
                    GenderTypeID = newItem
                });
            }
        }
        /// <summary>
        /// Gives one user a link row to the organization, a HIFIS_User_Organization_Rights row for
        /// that link, and one HIFIS_User_Rights row with AllowedYN "Y" for every HIFIS_Rights
        /// entry. The user is user 1 by default and the caller when isUser is true. Example: with
        /// 40 rights defined, 42 rows are queued.
        /// </summary>
        private void InsertOrgDefaultAdminAccount(OrganizationTombstone wcf, Authentication authentication, bool isUser = false)
        {
            // This repository is created for each call on the same UnitOfWork rather than held as
            // a field.
            var drUserOrgRights = new DATA.Repositories.DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);
            var useOrg = new HIFIS_User_Organization();
            useOrg.UserId = isUser == true ? authentication.userID : 1;
            useOrg.OrganizationID = wcf.OrganizationID;
            drUserOrgs.Add(useOrg);

            //Need to create a User_Organization_Rights with the above key combination
            var UserRightsForOrganization = new HIFIS_User_Organization_Rights()
            {
                UserOrganizationID = useOrg.UserOrganizationID < 0 ? (int?)null : useOrg.UserOrganizationID //use null if the key above is a negative temporary id
            };
            drUserOrgRights.Add(UserRightsForOrganization);

            //Loop through all rights for that particular key combination
            var rights = drRights.Get().ToList();
            // Loads every right, so each right in HIFIS_Rights is granted and none is set to "N".
            foreach (var right in rights)
            {
                var useUR = drUserRights.Get().Where(
                        ur => ur.RightID == right.RightID && ur.UserOrganizationRightsID == UserRightsForOrganization.UserOrganizationRightsID
                    ).FirstOrDefault();
                useUR = new HIFIS_User_Rights()
                {
                    UserOrganizationRightsID = UserRightsForOrganization.UserOrganizationRightsID,
                    RightID = right.RightID,
                    AllowedYN = "Y"
                };
                BaseTableMapper.ToEF(useUR, wcf, authentication);
                drUserRights.Add(useUR);
            }
        }

        /// <summary>
        /// Seeds one HIFIS_Organizations_Mandatories row per HIFIS_Mandatories entry, with every
        /// mandatory, disabled and forced flag "N", the same flags UpdateMandatory sets for state
        /// 3.
        /// </summary>
        private void InsertDefaultOrgMandatoriesList(OrganizationTombstone wcf)
        {
            List<HIFIS_Mandatories> mandatoriesEF = new List<HIFIS_Mandatories>();
            mandatoriesEF = drMandatories.Get().ToList();

            foreach (HIFIS_Mandatories mandatory in mandatoriesEF)
            {
                drOrgMandatories.Add(new HIFIS_Organizations_Mandatories()
                {
                    OrganizationID = wcf.OrganizationID,
                    MandatoriesID = mandatory.MandatoriesID,
                    MandatoryYN = "N",
                    DisabledYN = "N",
                    ForcedMandatoryYN = "N",
                    ForcedDisabledYN = "N",
                    IsForcedMandatoryYN = "N",
                    IsForcedDisabledYN = "N"
                });
            }

        }
        /// <summary>
        /// Copies each mandatory row of the CopyMandatoriesFromSP organization to the new one,
        /// keeping MandatoryYN and DisabledYN but setting the four forced flags to "N". A field the
        /// source had forced therefore arrives as plainly mandatory or read-only, and ForcedByOrgID
        /// is left unset.
        /// </summary>
        private void CopyNewMandatoriesFromServiceProvider(OrganizationTombstone wcf)
        {
            List<HIFIS_Organizations_Mandatories> mandatoriesEF = new List<HIFIS_Organizations_Mandatories>();
            mandatoriesEF = drOrgMandatories.Get(m => m.OrganizationID == wcf.CopyMandatoriesFromSP).ToList();

            foreach (HIFIS_Organizations_Mandatories Omandatory in mandatoriesEF)
            {
                drOrgMandatories.Add(new HIFIS_Organizations_Mandatories()
                {
                    OrganizationID = wcf.OrganizationID,
                    MandatoriesID = Omandatory.MandatoriesID,
                    MandatoryYN = Omandatory.MandatoryYN,
                    DisabledYN = Omandatory.DisabledYN,
                    ForcedMandatoryYN = "N",
                    ForcedDisabledYN = "N",
                    IsForcedMandatoryYN = "N",
                    IsForcedDisabledYN = "N"
                });
            }
        }
        /// <summary>
        /// Same delete-all then add-each rule as UpdateOrgGenderList, applied to OrgAttributes,
        /// which must not be null.
        /// </summary>
        private void UpdateOrgAttributeList(OrganizationTombstone wcf)
        {
            drOrgAttributesList.RemoveAll(ef => ef.OrganizationID == wcf.OrganizationID);
            foreach (short newItem in wcf.OrgAttributes)
            {
                drOrgAttributesList.Add(new HIFIS_Organization_OrgAttributeTypes()
                {
                    OrganizationID = wcf.OrganizationID,
                    OrgAttributeTypeID = newItem
                });
            }
        }

        /// <summary>
        /// Same delete-all then add-each rule, applied to ServicesOffered; an empty list removes
        /// every services-offered link of the organization.
        /// </summary>
        private void UpdateOrgServicesOfferedList(OrganizationTombstone wcf)
        {
            drOrgServicesOfferedList.RemoveAll(ef => ef.OrganizationID == wcf.OrganizationID);
            foreach (short newItem in wcf.ServicesOffered)
            {
                drOrgServicesOfferedList.Add(new HIFIS_Organization_ServicesOffered()
                {
                    OrganizationID = wcf.OrganizationID,
                    ServicesOfferedTypeID = newItem
                });
            }
        }
        #endregion

        /// <summary>
        /// Loads the organization and maps only its settings through SettingsToWcf;
        /// UpdateOrganizationSettings below writes them back.
        /// </summary>
        public OrganizationTombstone GetOrganizationSettings(int OrganizationID, Authentication authentication)
        {
            OrganizationTombstone orgWCF = null;

            var orgEF = drOrgs.Get(f => f.OrganizationID == OrganizationID).FirstOrDefault();
            orgWCF = DOMAIN.Mappers.OrganizationMapper.SettingsToWcf(orgEF, authentication);

            return orgWCF;
        }

        /// <summary>
        /// Writes the visibility flags, privacy, bed view and age settings straight onto the
        /// tracked row. When no organization matches, orgEF is null and the first assignment throws
        /// into the catch.
        /// </summary>
        public WCFValidationResult UpdateOrganizationSettings(OrganizationTombstone pOrgTombstone, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);
            var orgEF = drOrgs.Get(f => f.OrganizationID.Equals(pOrgTombstone.OrganizationID)).FirstOrDefault();

            if (DataObjectValidator.TryValidate(pOrgTombstone, ref retval))
            {
                try
                {
                    orgEF.CanSeeMaleYN = BaseTableMapper.YNBoolean(pOrgTombstone.CanSeeMale);
                    orgEF.CanSeeFemaleYN = BaseTableMapper.YNBoolean(pOrgTombstone.CanSeeFemale);
                    orgEF.CanSeeYouthYN = BaseTableMapper.YNBoolean(pOrgTombstone.CanSeeYouth);
                    orgEF.CanSeeChildrenYN = BaseTableMapper.YNBoolean(pOrgTombstone.CanSeeChildren);
                    orgEF.PrivacyYN = BaseTableMapper.YNBoolean(pOrgTombstone.Privacy);
                    orgEF.BedViewExpandedYN = BaseTableMapper.YNBoolean(pOrgTombstone.BedDisplayExpanded);
                    orgEF.ChildhoodAge = pOrgTombstone.ChildhoodAge;
                    orgEF.YouthAge = pOrgTombstone.YouthAge;
                    orgEF.SeniorAge = pOrgTombstone.SeniorAge;
                    orgEF.FamilyHeadAgeMin = pOrgTombstone.FamilyHeadAgeMin;
                    // An empty or null label falls back to the CustomTables label; whitespace is
                    // stored as given.
                    if (pOrgTombstone.CustomTableLabelName == "" || pOrgTombstone.CustomTableLabelName == null)
                    {
                        orgEF.CustomTablesName = HIFIS.ENUMS.Labels.Labels.CustomTables;
                    }
                    else
                    {
                        orgEF.CustomTablesName = pOrgTombstone.CustomTableLabelName;
                    }
                    drOrgs.Update(orgEF);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception eError)
                {
                    Helper.FormatErrorMessageValidationResults(ref retval, eError);
                }
            }
            return retval;
        }

        #region " Shelter Tab "


        /// <summary>
        /// Returns active point-of-service organizations that own at least one room, active or not.
        /// A null or empty filterShelterIDs means no ID filter, and orgID, when given, narrows the
        /// result to that one organization. With IncludeRoomsBeds, active rooms and their active
        /// beds are attached and each shelter's TotalAvailableRooms is filled.
        /// </summary>
        public Shelters GetShelters(List<int> filterShelterIDs, bool IncludeRoomsBeds, Authentication authentication, int? orgID = null)
        {
            if(filterShelterIDs == null)
            {
                filterShelterIDs = new List<int>();
            }
            IQueryable<HIFIS_Organizations> shelterOrgs;
            if (orgID == null)
            {
                // The conditional inside the predicate keeps a single query: with an empty filter
                // it reduces to true, and with filter {4, 9} only organizations 4 and 9 pass.
                shelterOrgs = drOrgs.Get(s => s.ActiveYN == "Y" && s.PointOfServiceYN == "Y" && (s.HIFIS_Rooms.Count > 0) && (filterShelterIDs.Count>0? filterShelterIDs.Contains(s.OrganizationID): true));
            }
            else
            {
                 shelterOrgs = drOrgs.Get(s => s.ActiveYN == "Y" && s.PointOfServiceYN =="Y" && (s.HIFIS_Rooms.Count > 0) && (((int)orgID == s.OrganizationID)) && (filterShelterIDs.Count > 0 ? filterShelterIDs.Contains(s.OrganizationID) : true));
            }
            var shelterHIFIS = new Shelters();
            List<ShelterTombstone> shelterSP; 
            ShelterMapper.ToWCF(out shelterSP, shelterOrgs, authentication);
            shelterHIFIS.ShelterTombstones = shelterSP;

            if (IncludeRoomsBeds == true)
            {
                List<HIFIS_Rooms> roomsEF = new List<HIFIS_Rooms>();
                foreach (var s in shelterOrgs)
                {
                    // Only active rooms are kept, so beds in inactive rooms never reach bedsEF.
                    roomsEF.AddRange(s.HIFIS_Rooms.Where(r => r.ActiveYN == "Y").ToList());
                }

                List<RoomTombstone> roomsWCF; //mappers don't take the main object type as an out type
                ShelterMapper.ToWCF(out roomsWCF, roomsEF, authentication);
                shelterHIFIS.RoomTombstones = roomsWCF;

                List<HIFIS_Beds> bedsEF = new List<HIFIS_Beds>();
                foreach (var r in roomsEF)
                {
                    // Inactive beds are dropped here as well, so the tombstones cover only active
                    // beds in active rooms.
                    bedsEF.AddRange(r.HIFIS_Beds.Where(b => b.ActiveYN == "Y").ToList());
                }

                List<BedTombstone> bedsWCF = new List<BedTombstone>();
                foreach (var b in bedsEF)
                {
                    // A bed counts as taken when any of its stay-history rows has no end date.
                    // Only ShelterID and isTaken are filled; the other BedTombstone fields keep
                    // their defaults.
                    BedTombstone bedWCF = new BedTombstone() { ShelterID = b.HIFIS_Rooms.OrganizationID, isTaken = b.HIFIS_StaysRoomBedsHistory.Any(h => h.DateEnd == null) };
                    //don't use the mapper I changed this to a simple add simply because we will now be using custom mappers
                    //for the specific needs of each front-end initiative (resy - resident header beds columns?)
                    bedsWCF.Add(bedWCF);

                }

                shelterHIFIS.BedTombstones = bedsWCF;

                //Logic to calculate number of rooms and beds, needed particularly for Total Shelter beds in shelter select modal
                foreach(var shelter in shelterSP)
                {
                    // Counts beds, not rooms: the shelter's active beds in active rooms that are
                    // not taken. Example: 10 such beds, 3 of them with an open stay history, gives
                    // 7.
                    shelter.TotalAvailableRooms = bedsWCF.Where(bt => bt.ShelterID == shelter.ID && bt.isTaken == false).Count();
                }

            }


            return shelterHIFIS;
        }

        /// <summary>
        /// Lists every room of the organization, active or not, with only its name and ID.
        /// </summary>
        public List<RoomTombstone> GetRoomsForOrg(int orgID, Authentication authentication)
        {
            List<RoomTombstone> roomsWCF = new List<RoomTombstone>();
            foreach (var room in drRooms.Get(r => r.OrganizationID == orgID).ToList()){
                roomsWCF.Add(new RoomTombstone
                {
                    Name = room.RoomName,
                    ID = room.RoomID
                });
            }
            return roomsWCF;
        }

        /// <summary>
        /// Loads one organization by ID without checking that it is a point of service. Beds are
        /// the active ones of the chosen rooms and come back as empty BedTombstone objects, so only
        /// their number carries data for BedCount.
        /// </summary>
        public Shelters GetShelter(int ShelterID, bool IncludeRoomsBeds, bool filterCurrentlyInEffect, Authentication authentication)
        {
            HIFIS_Organizations shelterEF = drOrgs.GetByID(ShelterID);
            var shelterHIFIS = new Shelters();
            ShelterTombstone shelterWCF;
            ShelterMapper.ToWCF(out shelterWCF, shelterEF, authentication);
            shelterHIFIS.ShelterTombstones.Add(shelterWCF);

            if (IncludeRoomsBeds == true)
            {
                List<HIFIS_Rooms> roomsEF = new List<HIFIS_Rooms>();
                // filterCurrentlyInEffect keeps only active rooms. Otherwise every room of the
                // organization passes, since each of its rooms has OrganizationID equal to
                // ShelterID.
                if (filterCurrentlyInEffect == true)
                {
                    roomsEF.AddRange(shelterEF.HIFIS_Rooms.Where(r => r.ActiveYN == "Y").ToList());
                }
                else
                {
                    roomsEF.AddRange(shelterEF.HIFIS_Rooms.Where(r => r.OrganizationID == ShelterID).ToList());
                }

                List<RoomTombstone> roomsWCF;//mappers don't take the main object type as an out type
                ShelterMapper.ToWCF(out roomsWCF, roomsEF, authentication);
                shelterHIFIS.RoomTombstones = roomsWCF;

                List<HIFIS_Beds> bedsEF = new List<HIFIS_Beds>();
                foreach (var r in roomsEF)
                {
                    bedsEF.AddRange(r.HIFIS_Beds.Where(b => b.ActiveYN == "Y").ToList());
                }

                List<BedTombstone> bedsWCF = new List<BedTombstone>();
                foreach (var b in bedsEF)
                {
                    BedTombstone bedWCF = new BedTombstone();
                    //don't use the mapper I changed this to a simple add simply because we will now be using custom mappers
                    //for the specific needs of each front-end initiative (resy - resident header beds columns?)
                    bedsWCF.Add(bedWCF);
                }
                shelterHIFIS.BedTombstones = bedsWCF;
            }
            shelterHIFIS.RoomCount = shelterHIFIS.RoomTombstones.Count();
            shelterHIFIS.BedCount = shelterHIFIS.BedTombstones.Count();

            return shelterHIFIS;
        }


        /// <summary>
        /// Declaring the variable as IEnumerable makes the OrderBy below bind to LINQ to Objects
        /// and run in memory, which lets the sort key call LanguagePicker.
        /// </summary>
        internal List<ListItem> GetSectionList(Int16 ModuleTypeID, Authentication authentication)
        {
            IEnumerable<HIFIS_MandatoryModuleSection> mandatoryModuleSectionEF = this.drMandatoryModuleSection.Get(c => c.ModuleTypeID == ModuleTypeID);
            mandatoryModuleSectionEF = mandatoryModuleSectionEF
                .OrderBy(u => DOMAIN.Mappers.BaseTableMapper.LanguagePicker(u.HIFIS_MandatorySectionTypes.NameE, u.HIFIS_MandatorySectionTypes.NameF, authentication));

            List<ListItem> result = new List<ListItem>();
            ListItem sectionWCF;
            foreach (var c in mandatoryModuleSectionEF.ToList())
            {
                 sectionWCF = new ListItem();
                 sectionWCF.Value = (object)c.HIFIS_MandatorySectionTypes.ID; 
                 sectionWCF.Label = DOMAIN.Mappers.BaseTableMapper.LanguagePicker(c.HIFIS_MandatorySectionTypes.NameE, c.HIFIS_MandatorySectionTypes.NameF, authentication);
                 result.Add(sectionWCF);
            }

            return result;
        }

        /// <summary>
        /// Returns ViewModel/Field pairs for the organization's rows with MandatoryYN "Y";
        /// GetReadonlyList below does the same for DisabledYN "Y". No state set by UpdateMandatory
        /// leaves both flags "Y" on one row.
        /// </summary>
        internal List<Mandatories> GetMandatories(int OrgID, Authentication authentication)
        {
            var mandatoriesEF = this.drOrgMandatories.Get(m => m.OrganizationID == OrgID
            && m.MandatoryYN == "Y").ToList();

            List<Mandatories> result = new List<Mandatories>();

            foreach (var c in mandatoriesEF)
            {
                result.Add(new Mandatories
                {
                    ViewModel = c.HIFIS_Mandatories.ViewModel,
                    Field = c.HIFIS_Mandatories.Field
                });
            }
            return result;
        }

        internal List<Mandatories> GetReadonlyList(int OrgID, Authentication authentication)
        {
            var mandatoriesEF = this.drOrgMandatories.Get(m => m.OrganizationID == OrgID
            && m.DisabledYN == "Y").ToList();

            List<Mandatories> result = new List<Mandatories>();

            foreach (var c in mandatoriesEF)
            {
                result.Add(new Mandatories
                {
                    ViewModel = c.HIFIS_Mandatories.ViewModel,
                    Field = c.HIFIS_Mandatories.Field
                });
            }
            return result;
        }

        /// <summary>
        /// Returns active module types with their names in the caller's language.
        /// </summary>
        internal List<MandatoryModuleType> GetModuleTypes(Authentication authentication)
        {
            var mandatoryModuleTypesEF = this.drMandatoryModuleTypes.Get(m => m.ActiveYN == "Y").ToList();

            List<MandatoryModuleType> result = new List<MandatoryModuleType>();

            foreach (var c in mandatoryModuleTypesEF)
                result.Add(new MandatoryModuleType
                {
                    ModuleTypeID = c.ID,
                    Name = DOMAIN.Mappers.BaseTableMapper.LanguagePicker(c.NameE, c.NameF, authentication)
                });
            
            return result;
        }

        /// <summary>
        /// Maps each section row of the module type through OrganizationMapper.WCF, in the order
        /// the query returns them.
        /// </summary>
        internal List<Sections> GetModuleSections(Int16 moduleTypeID, Authentication authentication)
        {
            var mandatoryModuleSectionsEF = this.drMandatoryModuleSection.Get(i => i.ModuleTypeID == moduleTypeID).ToList();

            List<Sections> sections = new List<Sections>();
            foreach (var c in mandatoryModuleSectionsEF)
                sections.Add(OrganizationMapper.WCF(c, authentication));

            return sections;
        }

        /// <summary>
        /// Returns subsection types linked to at least one mandatory of the given section; each
        /// type appears once however many mandatories share it.
        /// </summary>
        internal List<Sections> GetSubSections(Int16 sectionTypeID, Authentication authentication)
        {
            var mandatorySubSectionsEF = this.drMandatorySubSectionTypes
                .Get(i => i.HIFIS_Mandatories.Any(x => x.SectionTypeID == sectionTypeID)).ToList();

            List<Sections> subsections = new List<Sections>();
            foreach (var c in mandatorySubSectionsEF)
                subsections.Add(new Sections { 
                    SectionName = DOMAIN.Mappers.BaseTableMapper.LanguagePicker(c.NameE, c.NameF, authentication),
                    SectionTypeID = c.ID });

            return subsections;
        }

        /// <summary>
        /// Builds the field grid for one section of one organization: one Field per mandatory row
        /// of orgID in that section, each listing the matching row of every descendant in
        /// SubOrganizationFields. A descendant with no row for that mandatory is skipped. The
        /// lookups run one query per field per descendant, so 20 fields and 5 descendants make 100
        /// queries.
        /// </summary>
        internal List<Field> GetSectionFields(Int16 sectionTypeID, int orgID, Authentication authentication)
        {
            var orgs = this.GetAllOrganizationsUnderOrgID(orgID, authentication);
            var mandatoryFields_EF = this.drOrgMandatories.Get(d => d.OrganizationID == orgID && 
                d.HIFIS_Mandatories.SectionTypeID == sectionTypeID).ToList();

            List<Field> mandatoryFields_WCF = new List<Field>();

            foreach (var field_EF in mandatoryFields_EF)
            {
                // HIFIS_Organizations1 supplies the name of the organization that forced the
                // field; a row with no forcing organization gets an empty name.
                var field = new Field
                {
                    MandatoryID = field_EF.MandatoriesID,
                    OrganizationMandatoryID = field_EF.OrganizationMandatoriesID,
                    Name = DOMAIN.Mappers.BaseTableMapper.LanguagePicker(field_EF.HIFIS_Mandatories.FieldNameE, field_EF.HIFIS_Mandatories.FieldNameF, authentication),
                    OrganizationID = orgID,
                    OrganizationName = DOMAIN.Mappers.BaseTableMapper.OrgName(field_EF.HIFIS_Organizations, authentication),
                    Disabled = field_EF.DisabledYN.Equals("Y") ? true : false,
                    Mandatory = field_EF.MandatoryYN.Equals("Y") ? true : false,
                    ForcedDisabled = field_EF.ForcedDisabledYN.Equals("Y") ? true : false,
                    ForcedMandatory = field_EF.ForcedMandatoryYN.Equals("Y") ? true : false,
                    ForcedByOrgID = field_EF.ForcedByOrgID,
                    ForcedByOrgName = field_EF.HIFIS_Organizations1 != null ? field_EF.HIFIS_Organizations1.Name : ""
                };

                var subSectionID = field_EF.HIFIS_Mandatories.SubSectionTypeID;
                // Copies the nullable subsection ID, so null stays null.
                field.SubSectionTypeID = subSectionID == null ? (int?)null : (int?)subSectionID;
                
                field.SubOrganizationFields = new List<ForcedField>();

                foreach (var subOrg in orgs)
                {
                    var field_sub_ef = this.drOrgMandatories.Get(d => d.OrganizationID == subOrg.OrganizationID &&
                    d.MandatoriesID == field_EF.MandatoriesID).FirstOrDefault();
                    if (field_sub_ef != null) 
                    {
                        field.SubOrganizationFields.Add(
                            new ForcedField
                            {
                                MandatoryID = field_EF.MandatoriesID,
                                OrganizationMandatoryID = field_sub_ef.OrganizationMandatoriesID,
                                OrganizationID = subOrg.OrganizationID,
                                OrganizationName = subOrg.Name,
                                ForcedDisabled = field_sub_ef.ForcedDisabledYN.Equals("Y") ? true : false,
                                ForcedMandatory = field_sub_ef.ForcedMandatoryYN.Equals("Y") ? true : false,
                                ForcedByOrgID = field_sub_ef.ForcedByOrgID,
                                ForcedByOrgName = field_sub_ef.HIFIS_Organizations1 != null ? field_sub_ef.HIFIS_Organizations1.Name : ""
                            });
                    }
                }
                mandatoryFields_WCF.Add(field);
            }
            return mandatoryFields_WCF;
        }

        /// <summary>
        /// Fills two section lists for the organization: module type 1 goes to
        /// ClientInformationSections and type 2 to ClientManagementSections. Each section gets one
        /// Mandatories entry per mandatory row of OrgID in that section, and each entry lists the
        /// matching rows of every descendant.
        /// </summary>
        internal MandatoryModules GetMandatoryList(int OrgID, Authentication authentication)
        {
            HIFIS.CONTRACTS.WCFContracts.DataContracts.MandatoryModules ModulesWCF = new HIFIS.CONTRACTS.WCFContracts.DataContracts.MandatoryModules();
            ModulesWCF.ClientInformationSections = new List<Sections>();
            ModulesWCF.ClientManagementSections = new List<Sections>();
            ModulesWCF.OrgInfo = new List<HIFIS.CONTRACTS.WCFContracts.DataContracts.OrganizationBasic>();
            ModulesWCF.OrgID = OrgID;
            // Replaces the empty list assigned above; the descendants loaded here are reused for
            // every field in both loops.
            ModulesWCF.OrgInfo = this.GetAllOrganizationsUnderOrgID(OrgID, authentication);

            // The two module types are read as separate lists and handled by two loops that differ
            // only in the list they fill.
            var ClientInformation = this.drMandatoryModuleSection.Get(i => i.ModuleTypeID == 1).ToList();
            var ClientManagement = this.drMandatoryModuleSection.Get(i => i.ModuleTypeID == 2).ToList();

            foreach (var CISection in ClientInformation)
            {
                var Section = new Sections();
                Section = DOMAIN.Mappers.OrganizationMapper.WCF(CISection, authentication);
                Section.Mandatories = new List<Mandatories>();

                // Rows are matched through the mandatory's SectionTypeID, one query per section.
                var SectionFields = this.drOrgMandatories.Get(d => d.OrganizationID == OrgID && d.HIFIS_Mandatories.SectionTypeID == CISection.SectionTypeID).ToList();

                foreach (var field in SectionFields)
                {
                    var mandatory = new Mandatories();
                    mandatory = DOMAIN.Mappers.OrganizationMapper.WCF(field, authentication);
                    mandatory.ChildOrganizations = GetChildMandatoryList(ModulesWCF.OrgInfo, field.MandatoriesID, null, authentication);

                    Section.Mandatories.Add(mandatory);

                }
                ModulesWCF.ClientInformationSections.Add(Section);
            }


            foreach (var CMSection in ClientManagement)
            {
                var Section = new Sections();
                Section = DOMAIN.Mappers.OrganizationMapper.WCF(CMSection, authentication);
                Section.Mandatories = new List<Mandatories>();

                var SectionFields = this.drOrgMandatories.Get(d => d.OrganizationID == OrgID && d.HIFIS_Mandatories.SectionTypeID == CMSection.SectionTypeID).ToList();

                foreach (var field in SectionFields)
                {
                    var mandatory = new Mandatories();
                    mandatory = DOMAIN.Mappers.OrganizationMapper.WCF(field, authentication);
                    mandatory.ChildOrganizations = GetChildMandatoryList(ModulesWCF.OrgInfo, field.MandatoriesID, null, authentication);

                    Section.Mandatories.Add(mandatory);

                }
                ModulesWCF.ClientManagementSections.Add(Section);
            }
            return ModulesWCF;
        }

        /// <summary>
        /// Appends one entry per organization in OrgInfo to ChildList, or to a new list when
        /// ChildList is null, so a caller that passes a list gets the same list back, extended.
        /// First throws when a listed organization has no row for MandatoryID, and that exception
        /// leaves this method.
        /// </summary>
        internal List<Mandatories> GetChildMandatoryList(List<HIFIS.CONTRACTS.WCFContracts.DataContracts.OrganizationBasic> OrgInfo,Int32 MandatoryID, List<Mandatories> ChildList, Authentication authentication)
        {
            var chList = new List<Mandatories>();

            if (ChildList != null)
            {
                chList = ChildList;
            }
            
            foreach (var child in OrgInfo)
            {
                var MField = this.drOrgMandatories.Get(d => d.OrganizationID == child.OrganizationID &&
                d.MandatoriesID == MandatoryID).First();

                var mandatory = new Mandatories();
                mandatory = DOMAIN.Mappers.OrganizationMapper.WCF(MField, child, authentication);
                chList.Add(mandatory);
            }

            return chList;
        }

        /// <summary>
        /// Sets one mandatory row's flags from RequiredState after a canEditUsers check; a refused
        /// caller is thrown, caught and returned as a failed result. States 0 and 3 set the same
        /// flags, and states 0 to 3 leave the forced flags alone. States 4 and 6 record OrgID as
        /// the forcing organization, and 5 and 7 clear every forced flag and ForcedByOrgID. Any
        /// other value changes nothing but is still saved and reported as Success.
        /// </summary>
        internal WCFValidationResult UpdateMandatory(int OrganizationMandatoryID, int OrgID, int RequiredState, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);

            try
            {
                var sec = new DOMAIN.Utilities.HIFISSecurity();
                if (sec.canEditUsers(authentication)) //`Using EditUsers right because access is showing in the administration map
                {
                    var orgMandatoryEF = this.drOrgMandatories.GetByID(OrganizationMandatoryID);

                    if (RequiredState == 1) // True
                    {
                        orgMandatoryEF.MandatoryYN = "Y";
                        orgMandatoryEF.DisabledYN = "N";
                    }
                    else if (RequiredState == 0) // False
                    {
                        orgMandatoryEF.MandatoryYN = "N";
                        orgMandatoryEF.DisabledYN = "N";
                    }
                    else if (RequiredState == 2)  // ReadOnly
                    {
                        orgMandatoryEF.DisabledYN = "Y";
                        orgMandatoryEF.MandatoryYN = "N";
                    }
                    else if (RequiredState == 3) // Optional
                    {
                        orgMandatoryEF.DisabledYN = "N";
                        orgMandatoryEF.MandatoryYN = "N";
                    }
                    else if (RequiredState == 4) // Forced Mandatory
                    {
                        orgMandatoryEF.MandatoryYN = "Y";
                        orgMandatoryEF.DisabledYN = "N";
                        orgMandatoryEF.ForcedMandatoryYN = "Y";
                        orgMandatoryEF.IsForcedMandatoryYN = "Y";
                        orgMandatoryEF.ForcedDisabledYN = "N";
                        orgMandatoryEF.IsForcedDisabledYN = "N";
                        orgMandatoryEF.ForcedByOrgID = OrgID;
                    }
                    else if (RequiredState == 5) // UnForced Mandatory
                    {
                        orgMandatoryEF.MandatoryYN = "N";
                        orgMandatoryEF.DisabledYN = "N";
                        orgMandatoryEF.ForcedMandatoryYN = "N";
                        orgMandatoryEF.IsForcedMandatoryYN = "N";
                        orgMandatoryEF.ForcedDisabledYN = "N";
                        orgMandatoryEF.IsForcedDisabledYN = "N";
                        orgMandatoryEF.ForcedByOrgID = null;
                    }
                    else if (RequiredState == 6) // Forced Read Only
                    {
                        orgMandatoryEF.MandatoryYN = "N";
                        orgMandatoryEF.DisabledYN = "Y";
                        orgMandatoryEF.ForcedDisabledYN = "Y";
                        orgMandatoryEF.IsForcedDisabledYN = "Y";
                        orgMandatoryEF.ForcedMandatoryYN = "N";
                        orgMandatoryEF.IsForcedMandatoryYN = "N";
                        orgMandatoryEF.ForcedByOrgID = OrgID;
                    }                  
                    else if (RequiredState == 7) // UnForced Read Only
                    {
                        orgMandatoryEF.MandatoryYN = "N";
                        orgMandatoryEF.DisabledYN = "N";
                        orgMandatoryEF.ForcedDisabledYN = "N";
                        orgMandatoryEF.IsForcedDisabledYN = "N";
                        orgMandatoryEF.ForcedMandatoryYN = "N";
                        orgMandatoryEF.IsForcedMandatoryYN = "N";
                        orgMandatoryEF.ForcedByOrgID = null;                       
                    }

                    this.drOrgMandatories.Update(orgMandatoryEF);

                    UnitOfWork.SaveChanges();

                    retval.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.Success;
                    retval.ObjectID = OrganizationMandatoryID;
                    // On success, ObjectID is the row's ID and Result is the organization that
                    // owns the row.
                    retval.Result = orgMandatoryEF.OrganizationID;
                }
                else
                {
                    throw new System.UnauthorizedAccessException("You are not authorized to access this service.");
                }
            }
            catch (System.Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref retval, eError);
                return retval;
            }

            return retval;
        }

        /// <summary>
        /// Copies MandatoryYN and DisabledYN from copyFromOrgID's rows to the target's rows with
        /// the same MandatoriesID. A target row changes only when nothing forced it: ForcedByOrgID
        /// null and both IsForced flags "N". No rows are added for mandatories the target lacks.
        /// Example: a source field is mandatory but the target's row was forced read-only by a
        /// parent, so the target row stays as it is.
        /// </summary>
        public WCFValidationResult CopyMandatoriesFromServiceProvider(int copyFromOrgID, int copyToOrgID, Authentication authentication)
        {
            var orgEF = drOrgs.Get(o => o.OrganizationID.Equals(copyToOrgID)).FirstOrDefault();
            List<HIFIS_Organizations_Mandatories> mandatoriesEF = new List<HIFIS_Organizations_Mandatories>();
            mandatoriesEF = drOrgMandatories.Get(m => m.OrganizationID == copyFromOrgID).ToList();

            var retval = new WCFValidationResult(false);
            
            try
            {
                var sec = new DOMAIN.Utilities.HIFISSecurity();
                if (sec.canEditUsers(authentication)) //`updating the rights in the administration map 
                {
                    foreach (HIFIS_Organizations_Mandatories mandatory in mandatoriesEF)
                    {
                        var omandatoryEF = orgEF.HIFIS_Organizations_Mandatories
                            .Where(m => m.MandatoriesID == mandatory.MandatoriesID).FirstOrDefault();

                        if (omandatoryEF != null && omandatoryEF.ForcedByOrgID == null && omandatoryEF.IsForcedMandatoryYN == "N" && omandatoryEF.IsForcedDisabledYN == "N")
                        {
                            omandatoryEF.MandatoryYN = mandatory.MandatoryYN;
                            omandatoryEF.DisabledYN = mandatory.DisabledYN;
                            this.drOrgMandatories.Update(omandatoryEF);
                        }
                    }
                    UnitOfWork.SaveChanges();
                }
                else
                {
                    throw new System.UnauthorizedAccessException("You are not authorized to access this service.");
                }
            }
            catch (System.Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref retval, eError);
                return retval;
            }
            return retval;

        }

        #endregion

        #region " rooms and beds "
        /// <summary>
        /// Without a non-zero NumberOfRoomsToAdd, one room is added under the mapped name. With a
        /// count, names get a running suffix: RoomName "Room", StartIndex 3 and count 4 give Room3,
        /// Room4, Room5 and Room6. StartIndex must have a value in that case, and a negative count
        /// adds nothing.
        /// </summary>
        public WCFValidationResult AddRoom(RoomTombstone Room, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            try
            {
                var repo = new DATA.Repositories.DataRepository<HIFIS_Rooms>(UnitOfWork);

                if (Room.NumberOfRoomsToAdd.HasValue && Room.NumberOfRoomsToAdd != 0) //without a number of rooms to add, a single room is added
                {
                    // The last suffix is StartIndex + count - 1, so exactly count rooms are named
                    // in sequence.
                    for (int i = (int)Room.StartIndex; i <= (Room.NumberOfRoomsToAdd + (Room.StartIndex-1)); i++)
                    {
                        HIFIS_Rooms roomEF = new HIFIS_Rooms();
                        roomEF = ShelterMapper.ToEF(Room, authentication);
                        roomEF.RoomName = (roomEF.RoomName + (i.ToString()));
                        repo.Add(roomEF);
                    }
                }
                else
                {
                    HIFIS_Rooms roomEF = new HIFIS_Rooms();
                    roomEF = ShelterMapper.ToEF(Room, authentication);
                    repo.Add(roomEF);
                }
                
                UnitOfWork.SaveChanges();
            }
            catch (Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, eError);
            }

            return validationResult;
        }

        /// <summary>
        /// Only a change of the room's ActiveYN writes a bed count snapshot, because the count only
        /// includes beds in active rooms; a rename does not write one.
        /// </summary>
        public WCFValidationResult UpdateRoom(RoomTombstone Room, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(Room, ref retval)) //All validation rules are in the client (for now)
            {
                try
                {
                    // Required For Bed Count History Organization ActiveYN Checker
                    // Record Banner Status before Param Input for Rooms
                    string RoomStartingActiveStatus = drRooms.Get(r => r.RoomID == Room.ID).FirstOrDefault().ActiveYN;

                    // ToEF writes the contract onto the tracked row from GetByID, which is why the
                    // old ActiveYN string is captured just above, before this line.
                    HIFIS_Rooms roomEF = Mappers.ShelterMapper.ToEF(Room, drRooms.GetByID(Room.ID), authentication);
                    drRooms.Update(roomEF);
                    UnitOfWork.SaveChanges();
                    retval.ObjectID = roomEF.RoomID;

                    // For Future Bed Count
                    int orgID = drRooms.Get().Where(r => r.RoomID == Room.ID).FirstOrDefault().OrganizationID;

                    // Record Active Organization Status
                    // passing orgID as potentially affected Organizations BedCount
                    string OrgActiveBed = drOrgs.Get().Where(org => org.OrganizationID == orgID).FirstOrDefault().ActiveYN;

                    // Conditional checks if starting active status differs from active status after saving
                    if (RoomStartingActiveStatus != roomEF.ActiveYN)
                    {
                        // The snapshot stores the organization's ActiveYN as read after the room
                        // was saved.
                        OnChangeToBedCount(orgID, false, OrgActiveBed, authentication);
                    }
                }
                catch (Exception eError)
                {
                    Helper.FormatErrorMessageValidationResults(ref retval, eError);
                }
            }
            return retval;
        }

        internal RoomTombstone GetRoom(int RoomID, Authentication authentication)
        {
            HIFIS_Rooms roomEF = new HIFIS_Rooms();
            roomEF = drRooms.GetByID(RoomID);
            RoomTombstone roomWCF = new RoomTombstone();
            DOMAIN.Mappers.ShelterMapper.ToWCF(out roomWCF, roomEF, authentication);

            return roomWCF;
        }

        /// <summary>
        /// Soft delete: ActiveYN becomes "N" and is saved before the snapshot, so
        /// OnChangeToBedCount, which requires an active room, already leaves out this room's beds.
        /// Example: 6 counted beds, 2 of them in this room, gives BedCount 4.
        /// </summary>
        public WCFValidationResult RemoveRoom(int roomID, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);
            try
            {
                var repo = new DATA.Repositories.DataRepository<HIFIS_Rooms>(UnitOfWork);
                var roomEF = repo.GetByID(roomID);
                roomEF.ActiveYN = "N";
                repo.Update(roomEF);
                
                // To Create Respective Bed Count History Entries
                UnitOfWork.SaveChanges();
                // The room's organization is looked up after the save, and that organization's
                // ActiveYN is carried into the snapshot.
                int orgID = repo.Get(null, null, "").Where(r => r.RoomID == roomID).FirstOrDefault().OrganizationID;
                string activeStatus = drOrgs.Get().Where(org => org.OrganizationID == orgID).FirstOrDefault().ActiveYN;
                OnChangeToBedCount(orgID, false, activeStatus, authentication);

            }
            catch (Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref retval, eError);
            }

            return retval;
        }

        /// <summary>
        /// Pages rooms ordered by name: index 20 and length 10 return the 21st to 30th rooms.
        /// RoomCount counts every room of the shelter, inactive ones included, whatever
        /// filterCurrentlyInEffect is, so with the filter on it can exceed the rows paging reaches.
        /// </summary>
        public Shelters GetRoomsList(int ShelterID, bool filterCurrentlyInEffect, int index, int length, Authentication authentication)
        {
            //get rooms
            List<HIFIS_Rooms> roomsEF = new List<HIFIS_Rooms>();
            if (filterCurrentlyInEffect == true)
            {
                roomsEF = drRooms.Get(r => r.OrganizationID == ShelterID && r.ActiveYN == "Y")
                    .OrderBy(r => r.RoomName)
                    .Skip(index)
                    .Take(length)
                    .ToList();
            }
            else
            {
                roomsEF = drRooms.Get(r => r.OrganizationID == ShelterID)
                    .OrderBy(r => r.RoomName)
                    .Skip(index)
                    .Take(length)
                    .ToList();
            }

            //convert to wcf
            List<RoomTombstone> roomsWCF = new List<RoomTombstone>();
            foreach (var room in roomsEF)
            {
                var roomWCF = new RoomTombstone();
                Mappers.ShelterMapper.ToWCF(out roomWCF, room, authentication);
                roomsWCF.Add(roomWCF);
            }
            var shelters = new Shelters();
            shelters.RoomCount = drRooms.Get(r => r.OrganizationID == ShelterID).Count();
            shelters.RoomTombstones = roomsWCF;
            return shelters;
        }

        /// <summary>
        /// Pages beds ordered by BedName, as rooms are paged in GetRoomsList; BedCount counts every
        /// bed in the room, active or not.
        /// </summary>
        internal Shelters GetBedList(int RoomID, int index, int length, Authentication authentication)
        {
            List<HIFIS_Beds> bedsEF = new List<HIFIS_Beds>();
            bedsEF = drBeds.Get(b => b.RoomID == RoomID)
                .OrderBy(b => b.BedName)
                .Skip(index)
                .Take(length).ToList();

            List<BedTombstone> bedsWCF = new List<BedTombstone>();
            //convert to wcf
            foreach (var Bed in bedsEF)
            {
                BedTombstone bedWCF = new BedTombstone();
                Mappers.ShelterMapper.ToWCF(out bedWCF, Bed, authentication);
                bedsWCF.Add(bedWCF);
            }

            var shelters = new Shelters();
            shelters.BedCount = drBeds.Get(b => b.RoomID == RoomID).Count();
            shelters.BedTombstones = bedsWCF;
            return shelters;
        }

        internal BedTombstone GetBed(int BedID, Authentication authentication)
        {
            HIFIS_Beds bedEF = new HIFIS_Beds();
            bedEF = drBeds.GetByID(BedID);
            BedTombstone bedWCF = new BedTombstone();
            DOMAIN.Mappers.ShelterMapper.ToWCF(out bedWCF, bedEF, authentication);

            return bedWCF;
        }

        /// <summary>
        /// Returns every history row of the bed in the order the query gives; each is stamped with
        /// the shelterName passed in rather than a name read from the database.
        /// </summary>
        internal List<BedStatusHistory> GetBedStatusHistoryList(int BedID, string shelterName, Authentication authentication)
        {
            
            List<HIFIS_BedStatusHistory> bedshEF = new List<HIFIS_BedStatusHistory>();
            bedshEF = drBedStatusHistory.Get(b => b.BedID == BedID).ToList();
    
            List<BedStatusHistory> bedshWCF = new List<BedStatusHistory>();
            foreach (var bedH in bedshEF)
            {
                var bedhWCF = new BedStatusHistory();
                DOMAIN.Mappers.OrganizationMapper.ToWCF(out bedhWCF, bedH, authentication);
                bedhWCF.OrganizationName = shelterName;
                bedshWCF.Add(bedhWCF);
            }

            return bedshWCF;
        }

        internal BedStatusHistory GetBedStatusHistory(int BedStatusHistoryID, Authentication authentication)
        {
            HIFIS_BedStatusHistory bedhEF = new HIFIS_BedStatusHistory();
            bedhEF = drBedStatusHistory.GetByID(BedStatusHistoryID);
            BedStatusHistory bedhWCF = new BedStatusHistory();
            DOMAIN.Mappers.OrganizationMapper.ToWCF(out bedhWCF, bedhEF, authentication);

            return bedhWCF;
        }

        /// <summary>
        /// Maps the contract onto the stored history row and saves it; ObjectID is the bed's ID,
        /// not the history row's.
        /// </summary>
        public WCFValidationResult UpdateBedStatusHistory(BedStatusHistory Bedsh, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(Bedsh, ref retval)) //All validation rules are in the client (for now)
            {
                var bedsEF = drBedStatusHistory.GetByID(Bedsh.BedStatusHistoryID);
                bedsEF = Mappers.OrganizationMapper.ToEF(bedsEF, Bedsh, authentication);

                try
                {
                    drBedStatusHistory.Update(bedsEF);
                    UnitOfWork.SaveChanges();
                    retval.ObjectID = bedsEF.BedID;
                }
                catch (Exception eError)
                {
                    Helper.FormatErrorMessageValidationResults(ref retval, eError);
                }
            }
            return retval;
        }

        /// <summary>
        /// Reads the room's organization and its ActiveYN before adding anything, adds each bed
        /// with its first HIFIS_BedStatusHistory row built from it, and records one snapshot after
        /// all beds. With Name "Bed", StartIndex 1 and count 3, the beds are Bed1, Bed2 and Bed3;
        /// without a positive count, one bed named exactly Name is added.
        /// </summary>
        public WCFValidationResult AddBed(BedTombstone Bed, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            try
            {
                var repo = new DATA.Repositories.DataRepository<HIFIS_Beds>(UnitOfWork);
                var repo_h = new DATA.Repositories.DataRepository<HIFIS_BedStatusHistory>(UnitOfWork);

                // For Future Bed Count
                int orgID = drRooms.Get().Where(r => r.RoomID == Bed.RoomID).FirstOrDefault().OrganizationID;
                string activeStatus = drOrgs.Get().Where(org => org.OrganizationID == orgID).FirstOrDefault().ActiveYN;

                if (Bed.NumberOfBedsToAdd.HasValue && Bed.NumberOfBedsToAdd > 0)
                {
                    // Same range rule as AddRoom: StartIndex + count - 1 is the last suffix.
                    for (int i = (int)Bed.StartIndex; i <= (Bed.NumberOfBedsToAdd + (Bed.StartIndex - 1)); i++)
                    {
                        HIFIS_Beds bedEF = new HIFIS_Beds();
                        bedEF = Mappers.ShelterMapper.ToEF(Bed, authentication);
                        bedEF.BedName = (Bed.Name + (i.ToString()));
                        repo.Add(bedEF);

                        HIFIS_BedStatusHistory BH = new HIFIS_BedStatusHistory();
                        BH = DOMAIN.Mappers.OrganizationMapper.ToEF(bedEF, Bed, authentication);
                        repo_h.Add(BH);

                        
                        // Saves once per bed, together with its history row. If a later save
                        // fails, the beds already saved remain and no snapshot is written.
                        UnitOfWork.SaveChanges();
                       
                    }
                    OnChangeToBedCount(orgID, false, activeStatus, authentication);
                }
                else
                {
                    HIFIS_Beds bedEF = new HIFIS_Beds();
                    bedEF = Mappers.ShelterMapper.ToEF(Bed, authentication);
                    bedEF.BedName = Bed.Name;
                    repo.Add(bedEF);

                    HIFIS_BedStatusHistory BH = new HIFIS_BedStatusHistory();
                    BH = DOMAIN.Mappers.OrganizationMapper.ToEF(bedEF, Bed, authentication);
                    repo_h.Add(BH);

                    UnitOfWork.SaveChanges();

                    OnChangeToBedCount(orgID, false, activeStatus, authentication);
                }
            }
            catch (Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, eError);
            }

            return validationResult;
        }

        public WCFValidationResult UpdateBed(BedTombstone Bed, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(Bed, ref retval))
            {
                // Built from the contract as a new entity for drBeds.Update, not loaded first. The
                // history and stored-status reads below come from the database, while Bed carries
                // the new values.
                var bedsEF = Mappers.ShelterMapper.ToEF(Bed, authentication);
                try
                {
                    // The latest history row is the one with the highest BedStatusHistoryID; its
                    // status is treated as the bed's previous status.
                    var bedshEF = drBedStatusHistory.Get().Where(bsh => bsh.BedID == Bed.ID).OrderByDescending(bsh => bsh.BedStatusHistoryID).FirstOrDefault();

                    // Required to compare string as Bool/byte type are maintained in EF Bed entity that is saved in Updated Bed
                    // Actively Gets the Original Entries saved in Database

                    string ActiveStatus = drBeds.Get().AsNoTracking().
                                                        Where(b => b.BedID == Bed.ID).FirstOrDefault().ActiveYN;

                    // Required to compare string as Bool/byte type are maintained in EF Bed entity that is saved in Updated Bed
                    // Actively Gets the Original Entries saved in Database
                    string OverflowStatus = drBeds.Get().AsNoTracking().
                                                        Where(b => b.BedID == Bed.ID).FirstOrDefault().OverflowYN;


                    // Logic to maintain Bed Status History light weight
                    // actively updates "EndDate" if new entry is registered in History Table
                    // Compares existing state taken from Bed History Table if Status is different from Changed Status
                    if (bedshEF != null && bedshEF.BedStatusTypeID != Bed.BedStatusTypeID)
                    {
                        // On a status change, the latest row is closed with EndDate now and a new
                        // row is added. An unchanged status adds nothing, so the history holds one
                        // row per change.
                        var bedsh = new HIFIS_BedStatusHistory();
                        bedsh = Mappers.OrganizationMapper.ToEF(Bed, authentication);
                        bedshEF.EndDate = System.DateTime.Now;
                        drBedStatusHistory.Update(bedshEF);
                        drBedStatusHistory.Add(bedsh);

                    }
                    else if (bedshEF == null)
                    {
                        // A bed with no history gets its first row, taken from the contract's
                        // status and marked "Entry Created".
                        var bedsh = new HIFIS_BedStatusHistory();
                        bedsh = Mappers.OrganizationMapper.ToEF(Bed, authentication);
                        bedsh.Comments = "Entry Created";
                        drBedStatusHistory.Add(bedsh);
                    }

                    // The bed update and the queued history rows go out in this one SaveChanges.
                    drBeds.Update(bedsEF);
                    UnitOfWork.SaveChanges();
                    retval.ObjectID = bedsEF.BedID;

                    // For Future Bed Count
                    bool drStatNumChecker = false;

                    // Checks if Overflow status has been changed
                    // Check what the current BedStatus is to compare with the new BedStatus of Bed
                    // Checks if Bed is Occupied or Reserved to trigger flags for occupied or reserved
                    // Checks for RoomID before passing to OnChangeToBedCount Function to check if their respective Organizations Active Status have changed
                    // Flags compares Beds against cases that will produce invalid Occupied/Reserved status e.g. Vacant but not Overflow to Occupied 

                    if (bedshEF != null)
                    {
                        // Statuses fall into two groups: 1, 5, 6 and 7, the ones
                        // OnChangeToBedCount counts, and 2, 3, 4, 8 and 9. The flag is set only
                        // when the status moves from one group to the other: 1 to 3 or 8 to 5 sets
                        // it, 1 to 6 or 2 to 9 does not. With no earlier history row it stays
                        // false.
                        if ((bedshEF.BedStatusTypeID == 1 || bedshEF.BedStatusTypeID == 5 || bedshEF.BedStatusTypeID == 6)
                            || bedshEF.BedStatusTypeID == 7)
                        {
                            drStatNumChecker = (Bed.BedStatusTypeID == 2 ? true : Bed.BedStatusTypeID == 3 ? true : Bed.BedStatusTypeID == 4 ? true : Bed.BedStatusTypeID == 8 ? true : Bed.BedStatusTypeID == 9 ? true : false);
                        }
                        else if ((bedshEF.BedStatusTypeID == 2 || bedshEF.BedStatusTypeID == 3 || bedshEF.BedStatusTypeID == 4 || bedshEF.BedStatusTypeID == 8)
                            || bedshEF.BedStatusTypeID == 9)
                        {
                            drStatNumChecker = (Bed.BedStatusTypeID == 1 ? true : Bed.BedStatusTypeID == 5 ? true : Bed.BedStatusTypeID == 6 ? true : Bed.BedStatusTypeID == 7 ? true : false);
                        }
                    }

                    // A change in active or overflow status, or a move between the groups, records
                    // a fresh snapshot. The comparisons are plain string tests against the values
                    // stored before the save, so "y" against "Y" also counts as a change.
                    if (ActiveStatus != Bed.ActiveYN || OverflowStatus != Bed.OverflowYN || drStatNumChecker)
                    {
                        // The organization comes from the contract's RoomID, the room the bed is
                        // in after the update.
                        int orgID = drRooms.Get().Where(r => r.RoomID == Bed.RoomID).FirstOrDefault().OrganizationID;
                        string activeStatus = drOrgs.Get().Where(org => org.OrganizationID == orgID).FirstOrDefault().ActiveYN;
                        OnChangeToBedCount(orgID, false, activeStatus, authentication);
                    }
                }
                catch (Exception eError)
                {
                    Helper.FormatErrorMessageValidationResults(ref retval, eError);
                }
            }
            return retval;
        }

        /// <summary>
        /// Soft delete like RemoveRoom. The organization and its ActiveYN are read before saving,
        /// and the snapshot taken after the save no longer counts this bed.
        /// </summary>
        public WCFValidationResult RemoveBed(int bedID, Authentication authentication)
        {
            var retval = new WCFValidationResult(false);
            try
            {
                var repo = new DATA.Repositories.DataRepository<HIFIS_Beds>(UnitOfWork);
                var Bed = repo.GetByID(bedID);
                Bed.ActiveYN = "N";

                // For Future Bed Count
                int orgID = drRooms.Get().Where(r => r.RoomID == Bed.RoomID).FirstOrDefault().OrganizationID;
                string activeStatus = drOrgs.Get().Where(org => org.OrganizationID == orgID).FirstOrDefault().ActiveYN;

                repo.Update(Bed);
                UnitOfWork.SaveChanges();
                OnChangeToBedCount(orgID, false, activeStatus, authentication);

            }
            catch (Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref retval, eError);
            }

            return retval;
        }

        /// <summary>
        /// Takes an app token instead of user authentication. Organization IDs are collected, from
        /// beds still "N" whose EffectiveDate is today, before the stored procedure runs, so the
        /// list reflects the rows as they stood before that call. Each such organization then gets
        /// a snapshot without authentication, stamped with user 1.
        /// </summary>
        public WCFValidationResult UpdateAllBedsActiveStatus(UnAuthenticatedAppToken token) //we would never want to authenticate against this function
        {
            var retval = new WCFValidationResult(false);
            try
            {
                //list of distinct orgIDs that are going to be effected
                List<int> orgIDs = new List<int>(UnitOfWork.GetDataContext().HIFIS_Beds.
                    Where(x => x.ActiveYN == "N" && x.EffectiveDate == DateTime.Today).Select(y => y.HIFIS_Rooms.OrganizationID).Distinct());

                //updates beds, this will be most efficient because all we need to do is check for a specific value
                //as opposed to running through all beds that are scheduled to be updated in the future and updating them
                UnitOfWork.GetDataContext().sp_UpdateBedActiveStatus(null, null);

                //for each affected organization, go through the respective beds to determine what to do
                foreach (int orgID in orgIDs)
                {
                    // One snapshot per distinct organization, however many of its beds matched.
                    string activeStatus = drOrgs.GetByID(orgID).ActiveYN;
                    OnChangeToBedCount(orgID, false, activeStatus);
                }
            }
            catch (Exception eError)
            {
                Helper.FormatErrorMessageValidationResults(ref retval, eError);
            }

            return retval;
        }
        #endregion

        #region Bed Count Histories

        /// <summary>
        /// Maps one snapshot row by ID.
        /// </summary>
        public BedCountHistory GetBedCountHistory(int id)
        {
            BedCountHistory retval = new BedCountHistory();
            retval = HIFIS.DOMAIN.Mappers.OrganizationMapper.ToWCF(drBedCountHistory.GetByID(id));
            return retval;
        }

        /// <summary>
        /// Pages an organization's snapshots newest first by ModifiedDateTime: skip 0 and take 5
        /// give the five latest.
        /// </summary>
        public List<BedCountHistory> GetShelterBedCountHistory(int orgId, int skip, int take)
        {
            List<BedCountHistory> retval = new List<BedCountHistory>();
            retval = HIFIS.DOMAIN.Mappers.OrganizationMapper.ToWCF(drBedCountHistory.Get(x => x.OrganizationID == orgId)
                .OrderByDescending(o => o.ModifiedDateTime)
                .Skip(skip)
                .Take(take)
                .ToList());
            return retval;
        }

        /// <summary>
        /// Validates, maps to a new entity and saves; ObjectID is the generated ID. A validation
        /// failure returns the validator's messages without touching the database.
        /// </summary>
        public WCFValidationResult InsertBedCountHistory(BedCountHistory bedCountHistory, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(bedCountHistory, ref validationResult))
            {
                HIFIS_BedCountHistory bedCountHistoryEF = HIFIS.DOMAIN.Mappers.OrganizationMapper.ToEF(bedCountHistory, authentication);

                try
                {
                    drBedCountHistory.Add(bedCountHistoryEF);
                    UnitOfWork.SaveChanges();

                    validationResult.ObjectID = bedCountHistoryEF.ID;
                }
                catch (Exception eError)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, eError);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// The entity is built from the contract rather than loaded, then passed to Update and
        /// saved; ObjectID is the contract's row ID.
        /// </summary>
        public WCFValidationResult UpdateBedCountHistory(BedCountHistory bedCountHistory, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(bedCountHistory, ref validationResult))
            {
                    HIFIS_BedCountHistory bedCountHistoryEF = HIFIS.DOMAIN.Mappers.OrganizationMapper.ToEF(bedCountHistory, authentication);

                try
                {
                    drBedCountHistory.Update(bedCountHistoryEF);
                    UnitOfWork.SaveChanges();

                    validationResult.ObjectID = bedCountHistoryEF.ID;
                }
                catch (Exception eError)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, eError);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Removes the row outright, unlike the soft deletes used for rooms and beds.
        /// </summary>
        public WCFValidationResult DeleteBedCountHistory(int id)
        {
            WCFValidationResult retval = new WCFValidationResult(false);

            try
            {
                HIFIS_BedCountHistory ef = drBedCountHistory.GetByID(id);
                drBedCountHistory.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception eError)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref retval, eError);
            }

            return retval;
        }
        #endregion

        /// <summary>
        /// Adds org after its ancestors. An organization whose parent is null or absent from
        /// orgEntities becomes a root; otherwise the parent is built, or found already built, and
        /// org joins its ChildOrganizations. Example: C under B under A, C visited first: C
        /// recurses to B, B to A, A becomes a root, then B joins A's children and C joins B's. When
        /// the loop later reaches A or B, orgsAlreadyAdded skips them.
        /// </summary>
        private void RecursiveParentOrgAdder(HIFIS_Organizations org, List<int> orgsAlreadyAdded, List<OrganizationBasic> allOrgContracts, List<OrganizationBasic> topOrgContracts, IEnumerable<HIFIS_Organizations> orgEntities, Authentication authentication)
        {
            if (!orgsAlreadyAdded.Exists(addedOrg => addedOrg == org.OrganizationID))
            {
                orgsAlreadyAdded.Add(org.OrganizationID);
                OrganizationBasic orgWCF = DOMAIN.Mappers.OrganizationMapper.ToWcf(org, authentication);
                allOrgContracts.Add(orgWCF);
                // The comparer matches by OrganizationID, so the parent counts as present when any
                // entity with its ID is in orgEntities.
                if (org.ParentOrganizationID == null || !orgEntities.Contains(org.HIFIS_Organizations2, new OrganizationEqualityComparer()))
                {
                    topOrgContracts.Add(orgWCF);
                }
                else
                {
                    RecursiveParentOrgAdder(org.HIFIS_Organizations2, orgsAlreadyAdded,
                        allOrgContracts, topOrgContracts, orgEntities, authentication);
                    // The parent was added by the call above or earlier, so this lookup finds its
                    // contract.
                    var parentOrgWCF = allOrgContracts.Where(o => o.OrganizationID == org.HIFIS_Organizations2.OrganizationID)
                        .FirstOrDefault();
                    parentOrgWCF.ChildOrganizations.Add(orgWCF);
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order: each child is added, then its own children, before the next
        /// sibling. Example: R with children X and Y, and Z under X, gives X, Z, Y; R itself is not
        /// added. One query runs per visited organization.
        /// </summary>
        private void RecursiveChildOrgAdder(HIFIS_Organizations org, List<ListItem> allOrgContracts, int OrgID, Authentication authentication)
        {
            var children = new List<HIFIS_Organizations>();

            children = drOrgs.Get(f => f.ParentOrganizationID == org.OrganizationID).ToList();

            if (children.Count() >= 1)
            {
                foreach (var child in children)
                {
                    ListItem childWCF = DOMAIN.Mappers.OrganizationMapper.ToWcfListItem(child, authentication);
                    
                    allOrgContracts.Add(childWCF);
                    RecursiveChildOrgAdder(child, allOrgContracts, OrgID, authentication);
                }
            }
        }

        /// <summary>
        /// Same walk as the ListItem overload, producing OrganizationBasic contracts.
        /// </summary>
        private void RecursiveChildOrgAdder(HIFIS_Organizations org, List<OrganizationBasic> allOrgContracts, int OrgID, Authentication authentication)
        {
            var children = new List<HIFIS_Organizations>();

            children = drOrgs.Get(f => f.ParentOrganizationID == org.OrganizationID).ToList();

            if (children.Count() >= 1)
            {
                foreach (var child in children)
                {
                    OrganizationBasic childWCF = DOMAIN.Mappers.OrganizationMapper.ToWcf(child, authentication);

                    allOrgContracts.Add(childWCF);
                    RecursiveChildOrgAdder(child, allOrgContracts, OrgID, authentication);
                }
            }
        }

        /// <summary>
        /// Adds a HIFIS_BedCountHistory snapshot for orgId and saves it at once. BedCount counts
        /// active beds with OverflowYN "N" in the organization's active rooms whose status is 1, 5,
        /// 6 or 7; Overflow counts the same with OverflowYN "Y". ToUpper lets lower-case flags
        /// match. Example: an active room with bed A (not overflow, status 1), B (not overflow,
        /// status 2), C (overflow, status 5) and an inactive bed D (status 1) gives BedCount 1 and
        /// Overflow 1.
        /// </summary>
        private void OnChangeToBedCount(int orgId, bool newSPRecord, string orgActive, Authentication authentication = null)
        {

            // Without authentication, as in UpdateAllBedsActiveStatus, the snapshot is stamped
            // with user 1. The else branch is the same apart from using the caller's userID, and
            // in both, newSPRecord forces both counts to 0.
            if (authentication == null)
            {
                drBedCountHistory.Add(new HIFIS_BedCountHistory()
                {
                    OrganizationID = orgId,
                    // If newSPRecord is true -> send 0 values to trigger Bed Count History for New SPs
                    BedCount = newSPRecord == true ? 0 : drBeds.Get().
                                    Where(b => b.HIFIS_Rooms.OrganizationID == orgId
                                            && b.OverflowYN.ToUpper() == "N"
                                            && b.HIFIS_Rooms.ActiveYN.ToUpper() == "Y"
                                            && b.ActiveYN.ToUpper() == "Y"
                                            &&  (b.BedStatusTypeID == 1 || b.BedStatusTypeID == 5 || b.BedStatusTypeID == 6 || b.BedStatusTypeID == 7) //vacant, reserved, hold, pending
                                    ).Count(),
                    // If newSPRecord is true -> send 0 values to trigger Bed Count History for New SPs
                    Overflow = newSPRecord == true ? 0 : drBeds.Get().
                                    Where(b => b.HIFIS_Rooms.OrganizationID == orgId
                                            && b.OverflowYN.ToUpper() == "Y"
                                            && b.HIFIS_Rooms.ActiveYN.ToUpper() == "Y"
                                            && b.ActiveYN.ToUpper() == "Y"
                                            && (b.BedStatusTypeID == 1 || b.BedStatusTypeID == 5 || b.BedStatusTypeID == 6 || b.BedStatusTypeID == 7) //vacant, reserved, hold, pending
                                    ).Count(),
                    ModifiedDateTime = System.DateTime.Now,
                    ActiveYN = orgActive,
                    CreatedBy = 1,
                    CreatedDate = System.DateTime.Now, 
                    LastUpdatedBy = 1,
                    LastUpdatedDate = System.DateTime.Now
                });
            }
            else
            {
                drBedCountHistory.Add(new HIFIS_BedCountHistory()
                {
                    OrganizationID = orgId,
                    BedCount = newSPRecord == true ? 0 : drBeds.Get().
                                    Where(b => b.HIFIS_Rooms.OrganizationID == orgId
                                            && b.OverflowYN.ToUpper() == "N"
                                            && b.HIFIS_Rooms.ActiveYN.ToUpper() == "Y"
                                            && b.ActiveYN.ToUpper() == "Y"
                                            && (b.BedStatusTypeID == 1 || b.BedStatusTypeID == 5 || b.BedStatusTypeID == 6 || b.BedStatusTypeID == 7) //vacant, reserved, hold, pending
                                    ).Count(),
                    Overflow = newSPRecord == true ? 0 : drBeds.Get().
                                    Where(b => b.HIFIS_Rooms.OrganizationID == orgId
                                            && b.OverflowYN.ToUpper() == "Y"
                                            && b.HIFIS_Rooms.ActiveYN.ToUpper() == "Y"
                                            && b.ActiveYN.ToUpper() == "Y"
                                            && (b.BedStatusTypeID == 1 || b.BedStatusTypeID == 5 || b.BedStatusTypeID == 6 || b.BedStatusTypeID == 7) //vacant, reserved, hold, pending
                                    ).Count(),
                    ModifiedDateTime = System.DateTime.Now,
                    ActiveYN = orgActive,
                    CreatedBy = authentication.userID,
                    CreatedDate = System.DateTime.Now,
                    LastUpdatedBy = authentication.userID,
                    LastUpdatedDate = System.DateTime.Now
                });
            }

            UnitOfWork.SaveChanges();
        }
               
        /// <summary>
        /// Compares organizations by OrganizationID; RecursiveParentOrgAdder uses it in its
        /// Contains test to find whether a parent is among the loaded organizations.
        /// </summary>
        private class OrganizationEqualityComparer : IEqualityComparer<HIFIS_Organizations>
        {
            public bool Equals(HIFIS_Organizations org1, HIFIS_Organizations org2)
            {
                return org1.OrganizationID == org2.OrganizationID;
            }

            public int GetHashCode(HIFIS_Organizations org)
            {
                return org.GetHashCode();
            }
        }

    }
}
