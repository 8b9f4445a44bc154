/*
 * Converts group activities between the service data contracts and the Entity Framework entities,
 * in both directions. Each group activity is stored as a services row that owns a group activities
 * row, and the create, update and replicate methods build or fill that pair together. Attendance
 * rows and anonymous demographic counts have their own converters. The read side flattens the
 * service, its places, referrals and programs into one GroupActivity. A separate overload tallies
 * one client at a time into a running demographics object.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using EF = HIFIS.DATA.EntityDataModel;
using System;
using System.Linq;


namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    ///  This class is responsible for converting an Activity from one data type to another.
    ///  We can convert from EF based objects to DataContracts or from DataContracts back to EF objects
    /// </summary>
    public static class GroupActivitiesMapper
    {
        /// <summary>
        /// Builds a new service together with its group activity for an insert. The child's
        /// ServiceID is never set; the link exists only because the child is added to the service's
        /// HIFIS_GroupActivities collection.
        /// </summary>
        public static EF.HIFIS_Services ToEF(GroupActivity wcf, Authentication authentication)
        {
            EF.HIFIS_Services ef = new EF.HIFIS_Services()
                {
                    ServiceTypeID = 42, /* Fix - hardcoded in so display still works*/
                    DateStart = wcf.DateStart, 
                    DateEnd = wcf.DateEnd,
                    Comments = wcf.Comments,
                    ReasonForServiceTypeID = wcf.ReasonForServiceTypeID
                };
            // A referral ID of 0 from the client means no referral and is stored as null, so 0 and
            // null are treated the same.
            ef.FromReferrerPlaceID = ((wcf.ReferredFromID == 0) ? null : wcf.ReferredFromID);
            ef.ToReferrerPlaceID = ((wcf.ReferredToID == 0) ? null : wcf.ReferredToID);
            ef.ReferredByName = wcf.ReferredBy;
            ef.OrganizationID = wcf.OrganizationID;
           
            EF.HIFIS_GroupActivities groupAct = new EF.HIFIS_GroupActivities()
            {
                GroupActivityTypeID = wcf.GroupActivityTypeID,
                PlaceID = wcf.PlaceID,
                OwnerOrgID = wcf.OwnerOrgID,
                DurationMinutes = wcf.DurationMinutes,
                Description = wcf.Description,
                AnonymousCount = wcf.AnonymousCount
            };

            // The child is stamped by BaseTableMapper before it is attached, and the parent after
            // the attach, so both rows receive the same authentication-based values.
            BaseTableMapper.ToEF(groupAct, wcf, authentication);
            
            ef.HIFIS_GroupActivities.Add(groupAct);
            BaseTableMapper.ToEF(ef, wcf, authentication);



            return ef;
        }

        /// <summary>
        /// Creates only the group activity row and takes ServiceID from the contract, so the caller
        /// must already have a service row with that ID.
        /// </summary>
        public static EF.HIFIS_GroupActivities ToEF_GA(GroupActivity wcf, Authentication authentication)
        {
            EF.HIFIS_GroupActivities groupAct = new EF.HIFIS_GroupActivities()
            {
                ServiceID = wcf.ServiceID,
                GroupActivityTypeID = wcf.GroupActivityTypeID,
                PlaceID = wcf.PlaceID,
                OwnerOrgID = wcf.OwnerOrgID,
                DurationMinutes = wcf.DurationMinutes,
                Description = wcf.Description,
                AnonymousCount = wcf.AnonymousCount
            };
            BaseTableMapper.ToEF(groupAct, wcf, authentication);
            return groupAct;
        }

        /// <summary>
        /// Copies a stored service and its group activity onto another day, keeping the time of day
        /// and the length. Comments, attendance rows, programs and all anonymous and demographic
        /// counts are left out or zeroed.
        /// </summary>
        public static EF.HIFIS_Services ReplicateActivity(EF.HIFIS_Services sef, EF.HIFIS_GroupActivities gaef, DateTime date, Authentication authentication)
        {
            EF.HIFIS_Services NewService = new EF.HIFIS_Services();
            // The user profile is read once and used for CreatedBy on both new rows.
            UserProfile profile = HIFISUserCache.GetUserVitals(authentication);
            NewService.ServiceTypeID = 42; /* Fix - hardcoded in so display still works*/
            // Keeps the source clock time on the new day: a source start at 09:30, replicated to a
            // date five days later, starts at 09:30 on that date.
            NewService.DateStart = date.Date + sef.DateStart.TimeOfDay;
            // Moves the end by the same offset as the start, so the length is kept. A source
            // running 09:30 to 11:00 gets the offset 5 days, and the copy ends at 11:00 on the
            // target date.
            NewService.DateEnd = sef.DateEnd + (NewService.DateStart - sef.DateStart);
            NewService.ReasonForServiceTypeID = sef.ReasonForServiceTypeID;
            // As in the create path, a place ID of 0 is stored as null.
            NewService.FromReferrerPlaceID = ((sef.FromReferrerPlaceID == 0) ? null : sef.FromReferrerPlaceID);
            NewService.ToReferrerPlaceID = ((sef.ToReferrerPlaceID == 0) ? null : sef.ToReferrerPlaceID);
            NewService.ReferredByName = sef.ReferredByName;
            NewService.OrganizationID = sef.OrganizationID;
            EF.HIFIS_GroupActivities NewGa = new EF.HIFIS_GroupActivities()
            {
                GroupActivityTypeID = gaef.GroupActivityTypeID,
                PlaceID = gaef.PlaceID,
                OwnerOrgID = gaef.OwnerOrgID,
                DurationMinutes = gaef.DurationMinutes,
                Description = gaef.Description,
                AnonymousCount = 0,
                DemoAboriginalCount = 0,
                DemoAdultCount = 0,
                DemoChildYouthCount = 0,
                DemoDisabledCount = 0,
                DemoFemaleCount = 0,
                DemoMaleCount = 0,
                DemoNonAboriginalCount = 0,
                DemoNonDisabledCount = 0,
                DemoOtherCount = 0,
                DemoSeniorCount = 0,
                CreatedBy = profile.UserID,
                CreatedDate = DateTime.Now
            };
            NewService.HIFIS_GroupActivities.Add(NewGa);
            NewService.CreatedBy = profile.UserID;
            NewService.CreatedDate = DateTime.Now;
            return NewService;
        }

        /// <summary>
        /// Updates an existing group activity in place. It writes Comments through to the parent
        /// service, so HIFIS_Services must be loaded. It does not change AnonymousCount or the
        /// demographic counts; those have their own methods.
        /// </summary>
        public static EF.HIFIS_GroupActivities ToEF(EF.HIFIS_GroupActivities ef, GroupActivity wcf, Authentication authentication)
        {
            ef.GroupActivityTypeID = wcf.GroupActivityTypeID;
            ef.PlaceID = wcf.PlaceID;
            ef.OwnerOrgID = wcf.OwnerOrgID;
            ef.DurationMinutes = wcf.DurationMinutes;
            ef.Description = wcf.Description;
            ef.HIFIS_Services.Comments = wcf.Comments;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Updates only the anonymous head count, kept separate from the main field update.
        /// </summary>
        public static EF.HIFIS_GroupActivities ToEF_Anons(EF.HIFIS_GroupActivities ef, GroupActivity wcf, Authentication authentication)
        {
            ef.AnonymousCount = wcf.AnonymousCount;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Update counterpart of the service half of the create method, with the same zero-to-null
        /// rule for referral IDs, applied to an already tracked service.
        /// </summary>
        public static EF.HIFIS_Services ToEF(EF.HIFIS_Services ef, GroupActivity wcf, Authentication authentication)
        {
            ef.ServiceTypeID = 42; /* Fix - hardcoded in so display still works*/
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.Comments = wcf.Comments;
            ef.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;
            ef.FromReferrerPlaceID = ((wcf.ReferredFromID == 0) ? null : wcf.ReferredFromID);
            ef.ToReferrerPlaceID = ((wcf.ReferredToID == 0) ? null : wcf.ReferredToID);
            ef.ReferredByName = wcf.ReferredBy;
            ef.OrganizationID = wcf.OrganizationID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Copies the ten anonymous demographic counts from the demographics contract onto the
        /// activity. This is the reverse of the anonymous ToWCF overload at the end of the class.
        /// </summary>
        public static EF.HIFIS_GroupActivities ToEF_Demo(EF.HIFIS_GroupActivities ef, GroupActivity wcf, GroupActivityAnonDemographics demo, Authentication authentication)
        {
            ef.DemoAboriginalCount = demo.AnonDemoAboriginalCount;
            ef.DemoAdultCount = demo.AnonDemoAdultCount;
            ef.DemoChildYouthCount = demo.AnonDemoChildYouthCount;
            ef.DemoDisabledCount = demo.AnonDemoDisabledCount;
            ef.DemoFemaleCount = demo.AnonDemoFemaleCount;
            ef.DemoMaleCount = demo.AnonDemoMaleCount;
            ef.DemoNonAboriginalCount = demo.AnonDemoNonAboriginalCount;
            ef.DemoNonDisabledCount = demo.AnonDemoNonDisabledCount;
            ef.DemoOtherCount = demo.AnonDemoOtherCount;
            ef.DemoSeniorCount = demo.AnonDemoSeniorCount;
            return ef;
        }
        /// <summary>
        /// Attendance is stored as the text flag "Y" or "N". The bool on the contract is mapped
        /// onto it here.
        /// </summary>
        public static EF.HIFIS_GroupActivities_Clients ToEF(EF.HIFIS_GroupActivities_Clients ef, GroupActivityClient wcf, Authentication authentication)
        {
            ef.ClientID = wcf.ClientID;
            ef.AttendanceYN = ((wcf.AttendedYN) ? "Y" : "N");
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }
        /// <summary>
        /// Flips the stored flag and ignores the contract's AttendedYN. Any value that does not
        /// contain "Y" becomes "Y", so repeated calls alternate.
        /// </summary>
        public static EF.HIFIS_GroupActivities_Clients ToEF_Toggle(EF.HIFIS_GroupActivities_Clients ef, GroupActivityClient wcf, Authentication authentication)
        {
            if(ef.AttendanceYN.Contains("Y"))
                ef.AttendanceYN = "N";
            else{
                ef.AttendanceYN = "Y";
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Reads attendance as true when the flag contains "Y". The name is formatted "LastName,
        /// FirstName", and the gender label comes from LanguagePicker, which chooses between the
        /// English and French type names using the authentication.
        /// </summary>
        public static GroupActivityClient ToWCF(EF.HIFIS_GroupActivities_Clients ef, Authentication authentication)
        {
            var wcf = new GroupActivityClient()
            {
                GroupActivityID = ef.GroupActivityID,
                ClientID = ef.ClientID,
                AttendedYN = (ef.AttendanceYN.Contains("Y") ? true : false),
                Name = ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName,
                Gender = BaseTableMapper.LanguagePicker(
                        ef.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameE,
                        ef.HIFIS_Clients.HIFIS_People.HIFIS_GenderTypes.NameF,
                        authentication
                    ),
                DOB = ef.HIFIS_Clients.HIFIS_People.DOB,
                Age = ef.HIFIS_Clients.HIFIS_People.CurrentAge
            };

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Flattens a group activity with its service, places, referral places, programs and client
        /// count into one contract. The service, the activity type and, when PlaceID has a value,
        /// the place must be loaded.
        /// </summary>
        public static GroupActivity ToWCF(EF.HIFIS_GroupActivities ef, Authentication authentication)
        {
            var wcf = new GroupActivity();


            wcf.GroupActivityID = ef.GroupActivityID;
            wcf.ServiceID = ef.ServiceID;
            wcf.ServiceTypeID = ef.HIFIS_Services.ServiceTypeID;
            wcf.DateStart = ef.HIFIS_Services.DateStart;
            wcf.DateEnd = ef.HIFIS_Services.DateEnd;
            wcf.ReasonForServiceTypeID = ef.HIFIS_Services.ReasonForServiceTypeID;
            wcf.ReferredFromID = ef.HIFIS_Services.FromReferrerPlaceID;
            wcf.ReferredToID = ef.HIFIS_Services.ToReferrerPlaceID;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            wcf.OrganizationName = Mappers.BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication);
            wcf.Comments = ef.HIFIS_Services.Comments;
            // LocationGeoID is the first geo region of the activity place's address, and is set
            // only when that address has at least one region.
            if(ef.HIFIS_Places != null)
            {
                if(ef.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                    wcf.LocationGeoID = ((ef.PlaceID == ef.HIFIS_Places.PlaceID && ef.HIFIS_Places.HIFIS_Addresses != null) ? (short?)ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null);
            }
            // The service has two place navigations, HIFIS_Places and HIFIS_Places1. Neither is
            // assumed to be the from or the to place. Each is matched against FromReferrerPlaceID
            // and ToReferrerPlaceID by PlaceID.
            if(ef.HIFIS_Services.HIFIS_Places != null)
            {

                   if(ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0 )
                   {
                        wcf.ReferredFromGeoID = ((ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID) ? (short?)ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null);
                        wcf.ReferredToGeoID = ((ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID) ? (short?)ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null);
                   }

                // The display name is the referrer category name in the user's language, then " -
                // ", then the place name, for example "Category - Name". When this place matches
                // neither referral ID, the name is set to "".
                wcf.ReferredFromName = ((ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID) ? Mappers.BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE, ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF, authentication) +
                                " - " + ef.HIFIS_Services.HIFIS_Places.Name : "");
                wcf.ReferredToName = ((ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID) ? Mappers.BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE, ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF, authentication) +
                                " - " + ef.HIFIS_Services.HIFIS_Places.Name : "");
            }
            // The second place only fills a geo ID that is still null, so a match on the first
            // place takes precedence. A matching second place does overwrite the referral name,
            // though.
            if (ef.HIFIS_Services.HIFIS_Places1 != null)
            {

                if (ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    wcf.ReferredFromGeoID = (((ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID) && wcf.ReferredFromGeoID == null) ? (short?)ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : wcf.ReferredFromGeoID);
                    wcf.ReferredToGeoID = (((ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID) && wcf.ReferredToGeoID == null) ? (short?)ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : wcf.ReferredToGeoID);
                }
                wcf.ReferredFromName = (ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID) ? Mappers.BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameE, ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameF, authentication) +
                       " - " + ef.HIFIS_Services.HIFIS_Places1.Name : wcf.ReferredFromName;
                wcf.ReferredToName = (ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID) ? Mappers.BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameE, ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameF, authentication) +
                        " - " + ef.HIFIS_Services.HIFIS_Places1.Name : wcf.ReferredToName;
            }
            // Adds each linked program's ProgramServiceProviderID to the list already on the new
            // contract.
            foreach(var programs in ef.HIFIS_Services.HIFIS_Services_SP_Programs)
                wcf.AssociatedProgramIDs.Add(programs.ProgramServiceProviderID);
            wcf.GroupActivityTypeID = ef.GroupActivityTypeID;
            wcf.GroupActivityTypeName = Mappers.BaseTableMapper.LanguagePicker(ef.HIFIS_GroupActivitiesTypes.NameE, ef.HIFIS_GroupActivitiesTypes.NameF, authentication);
            if(ef.PlaceID.HasValue)
            {
                wcf.PlaceID = ef.PlaceID;
                // The full view prefixes the location with its category name, unlike the mini
                // view, which uses the bare place name.
                wcf.LocationName = Mappers.BaseTableMapper.LanguagePicker(ef.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE, ef.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF, authentication) +
                        " - " + ef.HIFIS_Places.Name;
            }
            wcf.OwnerOrgID = ef.OwnerOrgID;
            wcf.DurationMinutes = ef.DurationMinutes;
            wcf.Description = ef.Description;
            wcf.AnonymousCount = ef.AnonymousCount;
            // The client count is the number of attendance rows, cast to short.
            wcf.ClientCount = (short)ef.HIFIS_GroupActivities_Clients.Count;

            Mappers.BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        /// <summary>
        /// A lighter projection for lists. It sets only the ID, service type, start, geo IDs, type
        /// name, location, duration, counts and the outreach address regions.
        /// </summary>
        public static GroupActivity ToWCF_Mini(EF.HIFIS_GroupActivities ef, Authentication authentication)
        {
            var wcf = new GroupActivity();
            wcf.GroupActivityID = ef.GroupActivityID;
            wcf.ServiceTypeID = ef.HIFIS_Services.ServiceTypeID;
            wcf.DateStart = ef.HIFIS_Services.DateStart;
            // The referral geo IDs and LocationGeoID are only worked out inside this block. If the
            // service's first place is null, none of them is set, even when HIFIS_Places1 or the
            // activity's own place is loaded.
            if (ef.HIFIS_Services.HIFIS_Places != null)
            {
                if (ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    wcf.ReferredFromGeoID = ((ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID) ? (short?)ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null);
                    wcf.ReferredToGeoID = ((ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID) ? (short?)ef.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null);
                }
                if (ef.HIFIS_Places != null)
                {
                    if (ef.HIFIS_Places.HIFIS_Addresses != null && ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                        wcf.LocationGeoID = ((ef.PlaceID == ef.HIFIS_Places.PlaceID && ef.HIFIS_Places.HIFIS_Addresses != null) ? (short?)ef.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null);
                }
                if (ef.HIFIS_Services.HIFIS_Places1 != null)
                {
                    if (ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null && ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                    {
                        wcf.ReferredFromGeoID = (((ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID) && wcf.ReferredFromGeoID == null) ? (short?)ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : wcf.ReferredFromGeoID);
                        wcf.ReferredToGeoID = (((ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID) && wcf.ReferredToGeoID == null) ? (short?)ef.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : wcf.ReferredToGeoID);
                    }
                }
            }
            wcf.GroupActivityTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_GroupActivitiesTypes.NameE, ef.HIFIS_GroupActivitiesTypes.NameF, authentication);
            if (ef.PlaceID.HasValue)
            {
                wcf.LocationName = ef.HIFIS_Places.Name;
            }
            wcf.DurationMinutes = ef.DurationMinutes;
            wcf.AnonymousCount = ef.AnonymousCount;
            wcf.ClientCount = (short)ef.HIFIS_GroupActivities_Clients.Count;
            // An outreach address is created only when the service has an AddressID. It carries
            // only the IDs of all of that address's geo regions.
            if (ef.HIFIS_Services.AddressID.HasValue && ef.HIFIS_Services.HIFIS_Addresses.HIFIS_Addresses_GeoRegion != null)
            {
                wcf.OutReachAddress = new Address();
                wcf.OutReachAddress.GeoRegionIDs = ef.HIFIS_Services.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Select(g => g.GeoRegionID).ToList();
            }

            Mappers.BaseTableMapper.ToWCF(wcf, ef);
            return wcf;

        }
        /// <summary>
        /// Adds one client to the running totals in wcf and returns the same object. It is called
        /// once per attending client, and each call adds exactly one to an age bucket, one to a
        /// gender bucket, one to an Aboriginal bucket and one to a disability bucket.
        /// </summary>
        public static GroupActivityClientDemographics ToWCF(GroupActivityClientDemographics wcf, EF.HIFIS_GroupActivities activity, EF.HIFIS_Clients C, EF.HIFIS_People P, Authentication authentication)
        {
            // Age is measured on the activity's start date, not today.
            int age = 0;
            if (P.DOB != null)
            {
                age = activity.HIFIS_Services.DateStart.Year - P.DOB.Value.Year;

                // The year difference is lowered by one if the birthday falls later in the year
                // than the start. Example: birth in May, activity in March twenty years later
                // gives 20 - 1 = 19.
                if (activity.HIFIS_Services.DateStart.Month < P.DOB.Value.Month ||
                    (activity.HIFIS_Services.DateStart.Month == P.DOB.Value.Month &&
                     activity.HIFIS_Services.DateStart.Day < P.DOB.Value.Day))
                    age--;
            }else
                age = P.CurrentAge.Value - (DateTime.Now.Year - activity.HIFIS_Services.DateStart.Year);





            // Bands are inclusive at the youth limit and at the senior limit. With YouthAge 17 and
            // SeniorAge 65, age 17 is youth, 18 to 64 is adult, and 65 or more is senior.
            if (age <= authentication.YouthAge)
            {
                wcf.ClientDemoChildYouthCount++;
            }
            else if (age > authentication.YouthAge && age < authentication.SeniorAge )
            {
                wcf.ClientDemoAdultCount++;
            }
            else
            {
                wcf.ClientDemoSeniorCount++;
            }

            // GenderTypeID 1 counts as male and 2 as female. Any other value, including other
            // types, counts as other.
            if (P.GenderTypeID == 1)
            {
                wcf.ClientDemoMaleCount++;
            }
            else if (P.GenderTypeID == 2)
            {
                wcf.ClientDemoFemaleCount++;
            }
            else
            {
                wcf.ClientDemoOtherCount++;
            }


            // Indicator 1 counts as non-Aboriginal and 7 as unknown. Every other value, including
            // null, counts as Aboriginal.
            if ((C.AboriginalIndicatorID == null ? null : (int?)C.AboriginalIndicatorID) == 1)
            {
                wcf.ClientDemoNonAboriginalCount++;
            }
            else if ((C.AboriginalIndicatorID == null ? null : (int?)C.AboriginalIndicatorID) == 7)
                wcf.ClientDemoUnknownAboriginalCount++;
            else
            {
                wcf.ClientDemoAboriginalCount++;
            }


            // Only the exact value "N" counts as non-disabled. Anything else, including null or
            // lowercase, counts as disabled.
            if (C.DisabilityYN == "N")
            {
                wcf.ClientDemoNonDisabledCount++;
            }
            else
            {
                wcf.ClientDemoDisabledCount++;
            }
            return wcf;

        }

        /// <summary>
        /// Copies the stored anonymous and demographic counts onto the contract. A null column
        /// leaves the contract's existing value unchanged rather than writing zero.
        /// </summary>
        public static GroupActivityAnonDemographics ToWCF(GroupActivityAnonDemographics wcf,EF.HIFIS_GroupActivities ef)
        {
            if (ef.AnonymousCount.HasValue) wcf.AnonymousCount = (ef.AnonymousCount.Value);

            if (ef.DemoAboriginalCount.HasValue) wcf.AnonDemoAboriginalCount = (ef.DemoAboriginalCount.Value);

            if (ef.DemoAdultCount.HasValue) wcf.AnonDemoAdultCount = (ef.DemoAdultCount.Value);

            if (ef.DemoChildYouthCount.HasValue) wcf.AnonDemoChildYouthCount = (ef.DemoChildYouthCount.Value);

            if (ef.DemoDisabledCount.HasValue) wcf.AnonDemoDisabledCount = (ef.DemoDisabledCount.Value);

            if (ef.DemoFemaleCount.HasValue) wcf.AnonDemoFemaleCount = (ef.DemoFemaleCount.Value);

            if (ef.DemoMaleCount.HasValue) wcf.AnonDemoMaleCount = (ef.DemoMaleCount.Value);

            if (ef.DemoNonAboriginalCount.HasValue) wcf.AnonDemoNonAboriginalCount = (ef.DemoNonAboriginalCount.Value);

            if (ef.DemoNonDisabledCount.HasValue) wcf.AnonDemoNonDisabledCount = (ef.DemoNonDisabledCount.Value);

            if (ef.DemoOtherCount.HasValue) wcf.AnonDemoOtherCount = (ef.DemoOtherCount.Value);

            if (ef.DemoSeniorCount.HasValue) wcf.AnonDemoSeniorCount = (ef.DemoSeniorCount.Value);
            return wcf;
        }
    }
}
