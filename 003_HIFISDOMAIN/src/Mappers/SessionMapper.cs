using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Static conversions between session entities and their service contracts. Each ToEF has a
    /// create form that builds a new entity and an update form that writes onto an existing one.
    /// </summary>
    public class SessionMapper
    {
        #region EF to WCF mappers

        /// <summary>
        /// Create overload that always builds a new entity. Unlike the update overload, it copies
        /// CaseID from the contract.
        /// </summary>
        public static HIFIS_Sessions ToEF(CaseSession wcf, Authentication authentication)
        {
            var ef = new HIFIS_Sessions();
            ef.CaseID = wcf.CaseID;
            ef.OrganizationID = wcf.OrganizationID;
            ef.SessionActivityId = wcf.SessionActivityID;
            ef.CaseWorkerID = wcf.CaseWorkerID;
            ef.SessionDateTime = wcf.SessionDate;
            ef.SessionMinutes = wcf.SessionMinutes;
            ef.ClientPresentYN = wcf.ClientPresent;
            ef.FamilyPresentYN = wcf.FamilyPresent;
            ef.Description = wcf.Description;
            ef.ResponsibilityTypeID = wcf.ResponsibilityTypeID;
            ef.ReferralTypeID = wcf.ReferralTypeID;
            // The editor is taken from the caller's authentication, not from the contract, so a
            // client-supplied value is never used.
            ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Update overload that overwrites the tracked entity in place. CaseID is deliberately not
        /// copied, so a contract carrying a different case cannot move the session.
        /// </summary>
        public static HIFIS_Sessions ToEF(CaseSession wcf, HIFIS_Sessions ef, Authentication authentication)
        {
            // Can't update a session's client or case ID
            ef.OrganizationID = wcf.OrganizationID;
            ef.SessionActivityId = wcf.SessionActivityID;
            ef.CaseWorkerID = wcf.CaseWorkerID;
            ef.SessionDateTime = wcf.SessionDate;
            ef.SessionMinutes = wcf.SessionMinutes;
            ef.ClientPresentYN = wcf.ClientPresent;
            ef.FamilyPresentYN = wcf.FamilyPresent;
            ef.Description = wcf.Description;
            ef.ResponsibilityTypeID = wcf.ResponsibilityTypeID;
            ef.ReferralTypeID = wcf.ReferralTypeID;
            ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

            // This runs after the field copies, so anything it assigns on the entity takes
            // precedence over the values set above.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        public static CaseSession ToWCF(HIFIS_Sessions ef, Authentication authentication)
        {
            // Every navigation property read below except the responsibility and referral types is
            // dereferenced without a null check, so the session's organization, activity type,
            // case with its desired outcome type, and case worker person must all be loaded or
            // this throws.
            var e = new ExternalInformationSession(ef, authentication);
            var organizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            var sessionActivityName =
                BaseTableMapper.LanguagePicker(ef.HIFIS_SessionActivitiesTypes.NameE, ef.HIFIS_SessionActivitiesTypes.NameF, authentication);
            var designatedOutcomeTypeName =
                BaseTableMapper.LanguagePicker(ef.HIFIS_Cases.HIFIS_DesiredOutcomeTypes.NameE, ef.HIFIS_Cases.HIFIS_DesiredOutcomeTypes.NameF, authentication);
            var caseWorkerLastName = ef.HIFIS_People.LastName;
            var caseWorkerFirstName = ef.HIFIS_People.FirstName;

            var wcf = new CaseSession
            {
                SessionID = ef.SessionID,
                CaseID = ef.CaseID,
                OrganizationID = ef.OrganizationID,
                OrganizationName = organizationName,
                SessionActivityID = ef.SessionActivityId,
                SessionActivityName = sessionActivityName,
                CaseWorkerID = ef.CaseWorkerID,
                CaseWorkerFirstName = caseWorkerFirstName,
                CaseWorkerLastName = caseWorkerLastName,
                SessionDate = ef.SessionDateTime,
                ClientPresent = ef.ClientPresentYN,
                FamilyPresent = ef.FamilyPresentYN,
                Description = ef.Description,
                SessionMinutes = ef.SessionMinutes,
                ResponsibilityTypeID = ef.ResponsibilityTypeID,
                ResponsibilityTypeName = e.responsibilityTypeName,
                ReferralTypeID = ef.ReferralTypeID,
                ReferralTypeName = e.referralTypeName,
                DesiredOutcomeTypeID = ef.HIFIS_Cases.DesiredOutcomeTypeID,
                DesiredOutcomeTypeName = designatedOutcomeTypeName
            };

            // Appointments and Comments are assigned only when the entity has at least one row.
            // Otherwise the contract keeps whatever default it was constructed with, not a fresh
            // empty list.
            if (ef.HIFIS_Session_Appointments.Count > 0)
            {
                wcf.Appointments = new List<SessionAppointment>();
                foreach (var appointment in ef.HIFIS_Session_Appointments)
                {
                    wcf.Appointments.Add(ToWCF(appointment, authentication));
                }
            }

            if (ef.HIFIS_SessionComments.Count > 0)
            {
                wcf.Comments = new List<SessionComment>();
                foreach (var comment in ef.HIFIS_SessionComments)
                {
                    wcf.Comments.Add(CaseCommentMapper.ToWCF(comment, authentication));
                }
            }
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Used as a struct to hold some lookup fields that would be null references during EF to WCF conversion 
        /// </summary>
        private struct ExternalInformationSession
        {
            /// <summary>
            /// The responsibility type linked to the EF session 
            /// </summary>
            public string responsibilityTypeName;

            /// <summary>
            /// The referral type linked to the EF session 
            /// </summary>
            public string referralTypeName;

            /// <summary>
            /// Get the responsibility type and referral type for the EF session
            /// </summary>
            /// <param name="ef">The EF session</param>
            /// <param name="authentication"></param>
            public ExternalInformationSession(HIFIS_Sessions ef, Authentication authentication)
            {
                /*
                 * These two lookups use the linq navigation properties to do an "INNER JOIN" with the responsibility and referrer type
                 * inside the database. First we need to check that we actually have a responsibility type or a referral type in the
                 * database.
                 */
                var responsibilityType = ef.HIFIS_ResponsibilityTypes;
                // A session without a responsibility or referral type gets an empty string name
                // rather than null, so callers can bind these names without checking for null.
                responsibilityTypeName = responsibilityType != null ? BaseTableMapper.LanguagePicker(responsibilityType.NameE, responsibilityType.NameF, authentication) : "";

                var referrerType = ef.HIFIS_ReferrerCategTypes;
                referralTypeName = referrerType != null ? BaseTableMapper.LanguagePicker(referrerType.NameE, referrerType.NameF, authentication) : "";
            }
        }

        /// <summary>
        /// Used as a struct to hold some lookup fields that would be null references during EF to WCF conversion 
        /// </summary>
        private struct ExternalInformationAppointment
        {
            /// <summary>
            /// The name of the place the appointment happened at 
            /// </summary>
            public string PlaceName;

            /// <summary>
            /// The first name of the person that was there for the appointment
            /// </summary>
            public string PersonFirstName;

            /// <summary>
            /// The last name of the person that was there for the appointment
            /// </summary>
            public string PersonLastName;

            /// <summary>
            /// Get the place name, and optionally the person, attached to the EF session appointment
            /// </summary>
            /// <param name="ef">The EF session appointment</param>
            /// <param name="authentication"></param>
            public ExternalInformationAppointment(HIFIS_Session_Appointments ef, Authentication authentication)
            {
                /*
                 * These two lookups use the linq navigation properties to do an "INNER JOIN" with the places and people
                 * inside the database. First we need to check that we actually have a placed and optionally a person in the database.
                 */
                var place = ef.HIFIS_Appointments.HIFIS_Places;
                // Only the place and person are optional. HIFIS_Appointments itself is
                // dereferenced without a check and must be present.
                PlaceName = place != null ? place.Name : "";
                var person = ef.HIFIS_Appointments.HIFIS_People;
                PersonFirstName = person != null ? person.FirstName : "";
                PersonLastName = person != null ? person.LastName : "";
            }
        }

        /// <summary>
        /// Convert an EF level session appointment to a WCF level session appointment
        /// </summary>
        /// <param name="ef">The EF level session appointment that we want to convert</param>
        /// <param name="authentication">The current user's authentication token</param>
        /// <returns>A WCF level session appointment</returns>
        public static SessionAppointment ToWCF(HIFIS_Session_Appointments ef, Authentication authentication)
        {
            // get the external stuff we need to construct the appointment
            var e = new ExternalInformationAppointment(ef, authentication);

            var wcf = new SessionAppointment();
            wcf.Appointment = AppointmentMapper.ToWCF(ef.HIFIS_Appointments, authentication);
            wcf.SessionAppointmentID = ef.SessionAppointmentID;
            wcf.SessionID = ef.SessionID;
            // The case ID comes through the parent session navigation, so HIFIS_Sessions must be
            // loaded on the link row.
            wcf.CaseID = ef.HIFIS_Sessions.CaseID;

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Convert a session appointment from a WCF contract into an EF entity
        /// </summary>
        /// <param name="wcf">The WCF session appointment</param>
        /// <param name="authentication">The user's authentication object</param>
        /// <returns>An EF session appointment</returns>
        public static HIFIS_Appointments ToEF(SessionAppointment wcf, Authentication authentication)
        {
            // This returns the appointment entity, not the link row. The new
            // HIFIS_Session_Appointments row carries only SessionID and is tied to the appointment
            // through its collection, so the appointment key is never set here by hand.
            var ef = AppointmentMapper.ToEF(wcf.Appointment, authentication);
            
            var sessionAppt = new HIFIS_Session_Appointments();
            sessionAppt.SessionID = wcf.SessionID;
            
            ef.HIFIS_Session_Appointments.Add(sessionAppt);

            // The base fields are applied to the appointment entity. The link row added above does
            // not pass through this call.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        /// <summary>
        /// Convert a session appointment from a WCF contract into an EF entity
        /// </summary>
        /// <param name="wcf">The WCF session appointment</param>
        /// <param name="ef">the session appointment we're updating</param>
        /// <param name="authentication">The user's authentication object</param>
        /// <returns>An EF session appointment</returns>
        public static HIFIS_Session_Appointments ToEF(SessionAppointment wcf, HIFIS_Session_Appointments ef, Authentication authentication)
        {
            // The update reassigns the appointment navigation to the entity built from the
            // contract.
            ef.HIFIS_Appointments = AppointmentMapper.ToEF(wcf.Appointment, authentication);
            ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Convert a session activity type from an EF object into a WCF object
        /// </summary>
        /// <param name="ef">The EF version of the session activity type</param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public static ListItem ToWCF(HIFIS_SessionActivitiesTypes ef, Authentication authentication)
        {
            // The list value is the activity type's ID, and the label is one of the two language
            // names, picked using the caller's authentication.
            var wcf = new ListItem()
            {
                Value = ef.ID,
                Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            
            return wcf;
        }
        #endregion
    }
}
