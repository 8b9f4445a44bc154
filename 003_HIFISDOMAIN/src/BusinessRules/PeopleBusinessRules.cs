/*
 * Reads and changes people records and maps them between database entities and service contract
 * objects: people with their role type IDs, role-based pick lists, read-only vitals, addresses,
 * languages and the audit history. Every repository, whether a field or created inside a method,
 * is built over the single UnitOfWork given to the constructor, so each SaveChanges call commits
 * whatever any of them has pending. Write methods run in order: validate the contract object when
 * a validator is used, map it to an entity, add, update or remove it, then SaveChanges. They catch
 * exceptions and record them in the returned WCFValidationResult instead of throwing.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.DATA.Repositories;
    using HIFIS.DATA.UnitsOfWork;
    using HIFIS.DOMAIN.Classes;
    using HIFIS.DOMAIN.Mappers;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using User = HIFIS.DATA.EntityDataModel.HIFIS_UserProfiles;
    using Person = HIFIS.DATA.EntityDataModel.HIFIS_People;
    using ER = HIFIS.DOMAIN.Classes.Helper;
    using EF = HIFIS.DATA.EntityDataModel;
    using HIFIS.ENUMS.CommonClasses;
    using System.Data.Entity.Infrastructure;

    class PeopleBusinessRules : BaseBusinessRules
    {
        #region Constructors

        /// <summary>
        /// All five repositories are created in the constructor over the same UnitOfWork as the
        /// base class, so their pending changes are saved together.
        /// </summary>
        protected DataRepository<HIFIS_People> drPeople;
        protected DataRepository<HIFIS_People_Languages> drLanguage;
        protected DataRepository<HIFIS_PeopleRoleTypes> drPeopleRoleTypes;
        protected DataRepository<HIFIS_People_PeopleRoles> drPeopleRoles;
        protected DataRepository<HIFIS_PeopleIdentification> drID;

        public PeopleBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            drPeople = new DataRepository<HIFIS_People>(UnitOfWork);
            drPeopleRoleTypes = new DataRepository<HIFIS_PeopleRoleTypes>(UnitOfWork);
            drPeopleRoles = new DataRepository<HIFIS_People_PeopleRoles>(UnitOfWork);
            drID = new DataRepository<HIFIS_PeopleIdentification>(UnitOfWork);
            drLanguage = new DataRepository<EF.HIFIS_People_Languages>(UnitOfWork);

        }

        #endregion Constructors


        #region Internal Methods

        /// <summary>
        /// Gets the activity log for a person
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="authentication">user</param>
        /// <param name="filters">filters</param>
        /// <returns>a list of audits</returns>
        internal List<Audit> GetPersonActivityLog(int id, Authentication authentication, AuditFilter filters)
        {

            // Created for this call only, but over the shared UnitOfWork like the field
            // repositories.
            DataRepository<HIFIS_AuditLog> drAudit = new DataRepository<HIFIS_AuditLog>(UnitOfWork);
            // applyFilters narrows the query before ToList runs it, so the filtering happens in
            // the query itself and ToWCF runs on the loaded rows in memory.
            var query = applyFilters(drAudit.Get(c => c.PersonID == id), filters).ToList();
            return query.Select(ef => ef.ToWCF(authentication)).ToList();

        }
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal PeopleReadOnlyVitals GetUserPeopleROVitals(Guid user, Authentication authentication)
        {
            var drUser = new DataRepository<User>(UnitOfWork);

            // Guid.ToString() gives the lowercase hyphenated form, so the stored UserGuid text
            // must be in that same form to match.
            var entity = drUser.Get(u => u.UserGuid == user.ToString()).FirstOrDefault(); // the user's membership key, not its UserID
            var roVitals = new PeopleReadOnlyVitals();
            // Returns null, not an empty object, when no profile matches or the profile has no
            // linked person.
            if (entity == null || entity.HIFIS_People == null) {
                return null;
            }
            // The mapper fills roVitals in place; its return value is not used.
            PeopleMapper.ToWCF(entity.HIFIS_People, roVitals, authentication);
            return(roVitals);
        }

        internal Person GetPerson(int pPersonID)
        {
            // Returns null when no person has that ID.
            return drPeople.Get(f => f.PersonID == pPersonID).FirstOrDefault();
        }

        internal PeopleVitals SelectPerson(int pPersonID, Authentication authentication)
        {
            // BuildPerson adds the role type IDs that the plain mapper does not supply.
            var managePerson = drPeople.GetByID(pPersonID);
            return BuildPerson(managePerson);
        }

        internal List<PeopleVitals> SelectPeople(Authentication authentication)
        {
            // Loads every person, then sorts in memory on last name followed directly by first
            // name as one string, with no separator between them.
            IEnumerable<Person> people = drPeople.Get().ToList<Person>();
            people = people.OrderBy(u => u.LastName + u.FirstName);

            var lVMPeople = PeopleMapper.ToWCF(people);
            return lVMPeople;
        }

        private PeopleVitals BuildPerson(Person ef)
        {
            var wcf = PeopleMapper.ToWCF(ef);
            // Role type IDs come from a separate query on the person-role join table, keyed by the
            // PersonID that was just mapped.
            wcf.RolesID = drPeopleRoles.Get(wl => wl.PersonID == wcf.PersonID).Select(wl => wl.PeopleRoleTypeID).ToList();
            return (wcf);
        }

        #endregion


        #region PeopleRolesLists

        public List<ListItem> GetPeopleRolesList(Authentication authentication)
        {
            // Only role types whose ActiveYN is "Y" are kept; the sort by English name runs in
            // memory after ToList.
            var queryList = drPeopleRoleTypes.Get(f => f.ActiveYN.Equals("Y")).ToList().OrderBy(f => f.NameE);
            var wcfList = new List<ListItem>();
            wcfList.AddRange(queryList.Select(ef => ef.ToWCF(authentication)));
            return wcfList;
        }

        internal List<ListItem> GetUserListByRole(int PeopleRoleType, Authentication authentication)
        {
            IEnumerable<Person> people = null;
            // Keeps people who hold the given role type, whose ActiveYN is "Y", and who have at
            // least one user profile linked to the caller's current organization. People with no
            // user profile are therefore never returned. Sorting by last name plus first name
            // happens before the rows are loaded.
            var data = drPeople.Get(f => f.HIFIS_People_PeopleRoles.Any(pr => pr.PeopleRoleTypeID == PeopleRoleType)).Where(x => x.ActiveYN.Equals("Y")).Where(p => p.HIFIS_UserProfiles.Any(up => up.HIFIS_User_Organization.Any(uo => uo.OrganizationID == authentication.CurrentOrgID))).OrderBy(l => l.LastName + l.FirstName).ToList();
            people = data.ToList();

            var wcfList = new List<ListItem>();
            wcfList.AddRange(people.Select(ef => PeopleListMapper.ToWCFList(ef, authentication)));
            return wcfList;
        }
        /// <summary>
        ///  Returns active People with the given Role Type loaded in People Role Types table in the same cluster as the authorized user who requested.
        /// </summary>
        /// <param name="PeopleRoleType"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<ListItem> GetPeopleListByRole(int PeopleRoleType, Authentication authentication)
        {
            IEnumerable<Person> people = null;
            // Unlike GetUserListByRole, this scopes by the caller's current cluster rather than by
            // organization, so people without any user profile can still be listed.
            var data = drPeople.Get(f => f.ClusterID == authentication.CurrentClusterID && f.HIFIS_People_PeopleRoles.Any(pr => pr.PeopleRoleTypeID == PeopleRoleType)).Where(x => x.ActiveYN.Equals("Y")).OrderBy(l => l.LastName + l.FirstName).ToList();
            people = data.ToList();

            var wcfList = new List<ListItem>();
            wcfList.AddRange(people.Select(ef => PeopleListMapper.ToWCFList(ef, authentication)));
            return wcfList;
        }

        #endregion

        #region People

        public PeopleReadOnlyVitals GetReadOnlyVitals(int personID, Authentication authentication)
        {
            // Looks the person up with GetPerson and maps it into a new read-only vitals object.
            return GetPerson(personID).ToWCF(new PeopleReadOnlyVitals(), authentication);
        }

        public PeopleReadOnlyVitals GetReadOnlyVitals(Person person, Authentication authentication)
        {
            // Overload for callers that already hold the entity; it maps it without a database
            // lookup.
            return person.ToWCF(new PeopleReadOnlyVitals(), authentication);
        }

        #endregion People

        #region PeopleAddress

		#region Address List

        public List<PeopleAddress> GetPersonAddressList(int personID, Authentication authentication)
        {
            DataRepository<HIFIS_People_Addresses> drPeopleAddress = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);
            // Returns every address row for the person; an unknown personID gives an empty list.
            var query = drPeopleAddress.Get(pa => pa.PersonID == personID).ToList();

            return query.Select(pa => pa.ToWCF(authentication)).ToList();
        }

		#endregion

		#region Get Address

		public PeopleAddress SelectPersonAddress(int personAddressID, Authentication authentication)
        {
            DataRepository<HIFIS_People_Addresses> drPeopleAddress = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);
            // The entity fetched by key is mapped straight to the contract object.
            return drPeopleAddress.GetByID(personAddressID).ToWCF(authentication);
        }

		#endregion

		#region Insert Address

		public WCFValidationResult InsertPersonAddress(PeopleAddress wcf, Authentication authentication)
        {
            // The result is created with false and is only changed by the validator, the ObjectID
            // assignment or the error formatter below.
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            DataRepository<HIFIS_People_Addresses> drPeopleAddress = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);

                // Validate the inputs -- OK

                if (DataObjectValidator.TryValidate(wcf, ref wcfValidationResult))
                {
                    try
                    {
                        // The mapper builds a new entity from the contract object; the key is
                        // assigned by the database on save.
                        HIFIS_People_Addresses efPersonAddress = wcf.ToEF(authentication);
                        drPeopleAddress.Add(efPersonAddress);
                        this.UnitOfWork.SaveChanges();
                        // PeopleAddressID holds the generated key only after SaveChanges has
                        // succeeded.
                        wcfValidationResult.ObjectID = efPersonAddress.PeopleAddressID;
                    }
                    catch (Exception error)
                    {
                        // Failures in mapping, adding or saving are written into the result
                        // instead of being thrown to the caller.
                        ER.FormatErrorMessageValidationResults(ref wcfValidationResult, error);
                    }
                }

            return wcfValidationResult;
        }

		#endregion

		#region Update Address

		public WCFValidationResult UpdatePersonAddress(PeopleAddress wcf, Authentication authentication)
        {
            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            DataRepository<HIFIS_People_Addresses> drPeopleAddress = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);

                // Validate the inputs -- OK
                if (DataObjectValidator.TryValidate(wcf, ref wcfValidationResult))
                {
                    try
                    {
                        // The tracked entity is loaded first, and the mapper then overwrites its
                        // values from the contract object through the ref parameter.
                        HIFIS_People_Addresses efDA = drPeopleAddress.GetByID(wcf.PeopleAddressID);
                        PeopleMapper.ToEF(wcf, ref efDA, authentication);
                        drPeopleAddress.Update(efDA);
                        this.UnitOfWork.SaveChanges();
                        wcfValidationResult.ObjectID = efDA.PeopleAddressID;
                    }
                    catch (Exception error)
                    {
                        ER.FormatErrorMessageValidationResults(ref wcfValidationResult, error);
                    }
                }

            return wcfValidationResult;
        }

		#endregion

		#region Delete Address

		/// <summary>
		/// Unlike insert and update, this runs no validator and removes the row directly by its
		/// key.
		/// </summary>
		public WCFValidationResult DeletePersonAddress(int personAddressID, Authentication authentication)
        {

            WCFValidationResult wcfValidationResult = new WCFValidationResult(false);
            DataRepository<HIFIS_People_Addresses> drPeopleAddress = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);

            try
            {
                drPeopleAddress.Remove(personAddressID);
                this.UnitOfWork.SaveChanges();

            }
            catch (Exception error)
            {
                ER.FormatErrorMessageValidationResults(ref wcfValidationResult, error);
            }


            // On success the result is returned as it was created, and ObjectID is not set.
            return wcfValidationResult;
        }

        #endregion

        #endregion PeopleAddress

        #region Languages
        /// <summary>
        /// Get Client Languages
        /// </summary>
        /// <param name="personID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal PeopleLanguages GetListLanguages(int personID, Authentication authentication)
        {

            // An empty PeopleLanguages is returned when the person is not found.
            PeopleLanguages wcfLanguages = new PeopleLanguages ();
            HIFIS_People efPerson = drPeople.GetByID(personID);
            if (efPerson != null)
            {
                // Reads the languages through the person's navigation collection rather than
                // through drLanguage.
                List<HIFIS_People_Languages> ListLanguages = efPerson.HIFIS_People_Languages.ToList();
                if (ListLanguages != null)
                {
                   wcfLanguages = PeopleMapper.ToWCF(ListLanguages, new PeopleLanguages(), authentication);
                }
            }
            return wcfLanguages;
        }
        /// <summary>
        /// This will get the language by language id
        /// </summary>
        /// <param name="pLanguageID">The language id to get</param>
        /// <returns></returns>
        private HIFIS_People_Languages GetLanguage(int pLanguageID)
        {
            return drLanguage.GetByID(pLanguageID);
        }

        /// <summary>
        /// Gets Person Language with ID
        /// </summary>
        /// <param name="pPeopleLanguageID">People Language ID</param>
        /// <param name="authentication">Authentication</param>
        /// <returns></returns>
        internal PeopleLanguage Get(int pPeopleLanguageID, Authentication authentication)
        {
            // Returns an empty PeopleLanguage, not null, when the key matches no row.
            PeopleLanguage wcf = new PeopleLanguage();
            HIFIS_People_Languages ef = drLanguage.GetByID(pPeopleLanguageID);
            if (ef != null)
            {
                wcf = ef.ToWCF(wcf, authentication);
            }
            return wcf;
        }
        /// <summary>
        /// This will insert a new language for a Person
        /// </summary>
        /// <param name="pLanguage">The new Language</param>
        /// <param name="authentication">user information</param>
        /// <returns>Validation Results</returns>
        internal WCFValidationResult Insert(PeopleLanguage pLanguage, Authentication authentication)
        {
            WCFValidationResult wcf = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pLanguage, ref wcf))
            {
                try
                {
                    // The person's current languages are loaded to reject duplicates. For example,
                    // if the person already has LanguageID 3, inserting 3 again finds one match,
                    // so nothing is added and the result gets an error message with the Error
                    // code.
                    PeopleLanguages query = GetListLanguages(pLanguage.PersonID, authentication);


                    if (query.Languages.FindAll(l => l.LanguageID == pLanguage.LanguageID).Count < 1)
                    {
                        HIFIS_People_Languages efLanguage = new HIFIS_People_Languages();
                        efLanguage = PeopleMapper.ToEF(efLanguage, pLanguage, authentication);
                        // The new row is added only after the duplicate check has passed, and
                        // SaveChanges then assigns PeopleLanguageID.
                        drLanguage.Add(efLanguage);
                        this.UnitOfWork.SaveChanges();
                        wcf.ObjectID = efLanguage.PeopleLanguageID;
                    }
                    else
                    {
                        wcf.ValidationMessages.Add("The client is already registered with this language");
                        wcf.ValidationResultCode = ValidationResultCode.Error;
                    }
                }
                catch (DbUpdateConcurrencyException cEx)
                {
                    // The concurrency catch must come before the general Exception catch, because
                    // a general catch placed first would also catch these exceptions.
                    ER.FormatConcurrencyConflictValidationResults(ref wcf, cEx);
                }
                catch (Exception error)
                {
                    ER.FormatErrorMessageValidationResults(ref wcf, error);
                }
            }
            return wcf;
        }

        /// <summary>
        /// This will toggle between being a service language or not
        /// This will first get the language, toggle it, re-prep it, and save it
        /// </summary>
        /// <param name="pPeopleLanguageID">The people language id to toggle</param>
        /// <param name="authentication">The user information who is logged in to perform the save</param>
        /// <returns>Validation Results</returns>
        internal WCFValidationResult ToggleServiceLanguage(int pPeopleLanguageID, Authentication authentication)
        {
            WCFValidationResult wcf = new WCFValidationResult(false);
            try
            {
                //Get the Object we need to change
                PeopleLanguage llanguage = this.Get(pPeopleLanguageID, authentication);
                // The same row is read twice: the contract copy holds the flag that gets flipped,
                // and the tracked entity receives the mapped values that are then saved.
                HIFIS_People_Languages ef = this.GetLanguage(pPeopleLanguageID);

                //Toggle it since it is a boolean
                if(llanguage.IsLanguageOfService)
                {
                    // The flag is inverted, so calling this twice returns it to its starting
                    // value.
                    llanguage.IsLanguageOfService = false;
                }
                else
                {
                    llanguage.IsLanguageOfService = true;
                }

                //Convert it back to a EF object
                ef = Mappers.PeopleMapper.ToEF(ef, llanguage, authentication);

                //Save the changes
                this.drLanguage.Update(ef);
                // The update is committed here; a conflicting concurrent change surfaces as
                // DbUpdateConcurrencyException.
                this.UnitOfWork.SaveChanges();

                //Return the object that we changed
                wcf.ValidationResultCode = ValidationResultCode.Ok;
                // The result code is set to Ok explicitly, and ObjectID echoes the toggled row's
                // key.
                wcf.ObjectID = ef.PeopleLanguageID;
            }
            catch (DbUpdateConcurrencyException cEx)
            {
                ER.FormatConcurrencyConflictValidationResults(ref wcf, cEx);
            }
            catch (Exception error)
            {
                ER.FormatErrorMessageValidationResults(ref wcf, error);
            }
            return wcf;
        }

        /// <summary>
        /// This wil remove a language for the given language id
        /// </summary>
        /// <param name="pPeopleLanguageID">The person language id id to be removed</param>
        /// <param name="authentication">The user info doing the removal</param>
        /// <returns>Validation Results</returns>
        internal WCFValidationResult RemoveLanguage(int pPeopleLanguageID, Authentication authentication)
        {
            WCFValidationResult wcf = new WCFValidationResult(false);
            try
            {
                // The entity is loaded by key first, because removal here works on the entity
                // object rather than on the ID.
                HIFIS_People_Languages ef = this.GetLanguage(pPeopleLanguageID);
                this.drLanguage.Remove(ef);
                this.UnitOfWork.SaveChanges();

                wcf.ValidationResultCode = ValidationResultCode.Ok;
                // The key is still readable from the removed entity object after SaveChanges, so
                // it is reported back in ObjectID.
                wcf.ObjectID = ef.PeopleLanguageID;
            }
            catch (DbUpdateConcurrencyException cEx)
            {
                ER.FormatConcurrencyConflictValidationResults(ref wcf, cEx);
            }
            catch (Exception error)
            {
                ER.FormatErrorMessageValidationResults(ref wcf, error);
            }

            return wcf;
        }
        #endregion


        /// <summary>
        /// Applys filters on our queries
        ///
        /// BaseFilters:
        ///
        /// This is used to get the organization ID, which will allow us to
        /// hide names from organizations we should not see.
        ///
        /// </summary>
        /// <param name="query">the query</param>
        /// <param name="filters">the filters to use</param>
        /// <returns>the query with filters applied</returns>
        private IQueryable<HIFIS_AuditLog> applyFilters(IQueryable<HIFIS_AuditLog> query, AuditFilter filters)
        {
            // Starting and ending person-report audit messages are always excluded, even when no
            // filters are given.
            query = query.Where(s => !(s.AuditMessageID == (short)AuditMessageTypes.StartingPersonReport || s.AuditMessageID == (short)AuditMessageTypes.EndingPersonReport));
            if (filters == null)
                return query;

            // Without an OrganizationID, entries from all organizations stay in the query.
            if (filters.OrganizationID.HasValue)
            {
                // Keeps entries from organizations whose PrivacyYN is "N", plus any from the
                // filter's own organization. For example, with a filter of 5, an entry from
                // private organization 7 is dropped, while an entry from private organization 5 is
                // kept.
                query = query.Where(c => c.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }

            return query;
        }
    }
}
