/*
 * Converts the client area's Entity Framework entities (clients, people, group memberships,
 * addresses, houses, vehicles, audit and history rows) to the WCF data contracts sent to callers,
 * and back. ToWCF overloads read an entity, often walking several navigation properties, and build
 * or fill a contract; ToEF overloads copy contract values onto a new or caller-supplied entity.
 * Many methods finish by passing the pair to BaseTableMapper, which also supplies the YNBoolean
 * conversion, the NameE/NameF picker and organization names. Several read mappers compare child
 * rows against DateTime.Now or DateTime.Today and the Authentication's current organization, so
 * the same entity can map differently depending on when and for whom it runs. The class keeps no
 * state of its own.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Stateless static mapper; overloads are told apart only by parameter types and order, so
    /// adding a new ToWCF or ToEF must not clash with an existing signature such as
    /// (HIFIS_People_Groups, Authentication) versus (HIFIS_Clients, Authentication).
    /// </summary>
    public static class ClientMapper
    {
        /// <summary>
        /// Builds the read-only vitals summary for one client, combining person fields with flags
        /// computed from child collections and from the caller's organization. Every child
        /// collection it touches (groups, identification, bars, diversions, bulletins, behaviour
        /// factors, consents, watch concerns, attestations, services and stays) is enumerated, so
        /// all of them must be loadable from pEF. HasActiveBar and HasActiveDiversionAttempt
        /// compare against DateTime.Now, while bulletins, behaviour factors, consents and watch
        /// concerns compare against DateTime.Today, so a row ending earlier today still counts for
        /// the Today checks. Bars and diversions have no null-end test, unlike the behaviour factor
        /// and consent checks.
        /// </summary>
        public static ClientReadOnlyVitals ToWCF(HIFIS_Clients pEF, Authentication authentication)
        {
            ClientReadOnlyVitals wcf = new ClientReadOnlyVitals
            {   //determine if client is in an active family
                IsInFamily = pEF.HIFIS_People.HIFIS_People_Groups.Any(f => f.HIFIS_Groups.GroupTypeID == 1 && f.DateEnd == null),
                ClientID = pEF.ClientID,
                PersonID = pEF.PersonID,
                FirstName = pEF.HIFIS_People.FirstName,
                LastName = pEF.HIFIS_People.LastName,
                MiddleName = pEF.HIFIS_People.MiddleName,
                GenderID = pEF.HIFIS_People.GenderTypeID,
                ClusterID = pEF.HIFIS_People.ClusterID,
                ClientStateTypeID = pEF.ClientStateTypeID,
                Aka1 = pEF.HIFIS_People.Aka1,
                Aka2 = pEF.HIFIS_People.Aka2,
                DOB = pEF.HIFIS_People.DOB,
                DOBDateFirmYNbool = BaseTableMapper.YNBoolean(pEF.HIFIS_People.DOBDateFirmYN),
                AproximativeAge = pEF.HIFIS_People.CurrentAge,
                FileNumber = pEF.FileNumber,
                ClientHousingStatusTypeID = pEF.ClientHousingStatusTypeID,
                IsChronicallyHomelessYN = BaseTableMapper.YNBoolean(pEF.IsChronicallyHomelessYN),
                AboriginalIndicatorID = pEF.AboriginalIndicatorID,
                GeoRegionTypeName = pEF.HIFIS_People.HIFIS_GeoRegionTypes == null ? null : BaseTableMapper.LanguagePicker(pEF.HIFIS_People.HIFIS_GeoRegionTypes.NameE, pEF.HIFIS_People.HIFIS_GeoRegionTypes.NameF, authentication),
                HasPicture = pEF.HIFIS_People.HIFIS_PeopleIdentification.Any(d => d.IdentificationTypeID == 18),
                ClientHasAllRequiredAttributes = pEF.CitizenshipTypeID != null && pEF.AboriginalIndicatorID != null && pEF.VeteranStateID != null,
                HasActiveBar = pEF.HIFIS_Client_Barred_Periods.Where(cbp => cbp.DateEnd >= DateTime.Now).Any(),
                HasActiveDiversionAttempt = pEF.HIFIS_Diversions.Where(d => d.ScheduledFollowUpDate >= DateTime.Now).Any(),
                HasActiveBulletin = pEF.HIFIS_Bulletins_Clients.Where(b => b.HIFIS_Bulletins.HIFIS_BulletinsOrganizations.Any(o => o.OrganizationID == authentication.CurrentOrgID)).Where(bc => bc.HIFIS_Bulletins.DateEnd >= DateTime.Today).Any(),
                HasActiveBehaviourFactor = pEF.HIFIS_Client_BehaviouralFactor.Where(bf => bf.DateEnd >= DateTime.Today || bf.DateEnd == null).Any(),
                HasActiveConsent = pEF.HIFIS_Consent.Where(cs => cs.ExpiryDate >= DateTime.Today || cs.ExpiryDate == null).Any()
            };
            // Consent details are only looked up when the Any() above found a current consent;
            // ConsentTypeID and ConsentOrg keep their defaults otherwise.
            if (wcf.HasActiveConsent)
            {
                //setting client consent
                wcf.ConsentTypeID = pEF.HIFIS_Consent
                                        .Where(cs => cs.ExpiryDate >= DateTime.Today || cs.ExpiryDate == null)
                                        .OrderByDescending(x => x.ConsentTypeID != 2)
                                            .ThenByDescending(cn => cn.ExpiryDate ?? DateTime.MaxValue)
                                        .FirstOrDefault()
                                        .ConsentTypeID;

                // Repeats the exact filter and ordering of the previous query so it lands on the
                // same consent, then takes the OrgID of that consent's first service provider row;
                // the two queries must be kept in step if either ordering changes.
                wcf.ConsentOrg = pEF.HIFIS_Consent
                                        .Where(cs => cs.ExpiryDate >= DateTime.Today || cs.ExpiryDate == null)
                                        .OrderByDescending(x => x.ConsentTypeID != 2)
                                            .ThenByDescending(cn => cn.ExpiryDate ?? DateTime.MaxValue)
                                        .FirstOrDefault()
                                        .HIFIS_Consent_ServiceProviders
                                        .FirstOrDefault()
                                        .OrgID;
            }
            // A watch concern counts as active when its end is today or later, or it has no end at
            // all.
            wcf.HasActiveWatchConcern = pEF.HIFIS_Client_WatchConcerns.Where(x => x.DateEnd >= DateTime.Today || x.DateEnd == null).Any();

            //Setting client attestation for current org
            HIFIS_Client_Attestation attestation = pEF.HIFIS_Client_Attestation.Where(a => a.OrgID == authentication.CurrentOrgID).FirstOrDefault();
            // Only the first attestation row for the current organization is used; with none, the
            // three attestation fields stay at their defaults (false and default user).
            if (attestation != null)
            {
                wcf.CurrentOrgAttestation = true;
                wcf.CurrentOrgAttestationUser = attestation.UserID;
                // ToUpper makes the Y check case-insensitive, so "y" also confirms the
                // attestation.
                wcf.CurrentOrgConfirmedAttestation = attestation.ActiveYN.ToUpper().Equals("Y");
            }

            //setting client client current stay
            string clientStayStatus = "";
            // Picks the last open service of type ID 1 in the collection's enumeration order; with
            // several open ones, which is "last" depends on that order, not on any date.
            var currentStay = pEF.HIFIS_Client_Services.Where(c => c.HIFIS_Services.ServiceTypeID == 1 && c.HIFIS_Services.DateEnd == null).LastOrDefault();
            // The stay text is built only when the open service has at least one stay; otherwise
            // StaysCurrentStatus stays the empty string set above.
            if (currentStay != null && currentStay.HIFIS_Services.HIFIS_Stays.Count > 0)
            {
                // Uses the first stay of the service and, within it, the last room/bed history
                // entry that has no end date.
                var currentRoomBed = currentStay.HIFIS_Services.HIFIS_Stays.FirstOrDefault().HIFIS_StaysRoomBedsHistory.Where(b => b.DateEnd == null).LastOrDefault();
                // When the stay's organization is flagged private and the caller works in a
                // different organization, only the Labels.Private text is shown instead of the
                // organization, room and bed.
                if (currentStay.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "Y" && authentication.CurrentOrgID != currentStay.HIFIS_Services.HIFIS_Organizations.OrganizationID)
                {
                    clientStayStatus = Labels.Private;
                }
                else
                {
                    // Produces "Organization - Room : Bed", for example "Org A - Room 2 : Bed 4";
                    // it dereferences currentRoomBed, so an open room/bed history entry is
                    // expected whenever this branch runs.
                    clientStayStatus = String.Format("{0} - {1} : {2}", BaseTableMapper.OrgName(currentStay.HIFIS_Services.HIFIS_Organizations, authentication), currentRoomBed.HIFIS_Rooms.RoomName, currentRoomBed.HIFIS_Beds.BedName);
                }

            }
            // Assigned outside the if so callers always get a non-null string, empty when no
            // current stay applies.
            wcf.StaysCurrentStatus = clientStayStatus;
            return wcf;
        }

        /// <summary>
        /// Map Client Read only vitals in a minimal state. Only selecting Last name and First name for now
        /// </summary>
        /// <param name="pEF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public static ClientReadOnlyVitals ToWCFMini(HIFIS_Clients pEF, Authentication authentication)
        {
            // Only the two IDs and the two names are filled; every other flag and field of the
            // contract keeps its default, and no navigation beyond HIFIS_People is touched.
            ClientReadOnlyVitals wcf = new ClientReadOnlyVitals
            {
                ClientID = pEF.ClientID,
                PersonID = pEF.PersonID,
                FirstName = pEF.HIFIS_People.FirstName,
                LastName = pEF.HIFIS_People.LastName,
                
            };
            return wcf;
        }

        /// <summary>
        /// Maps one audit log row for display; user, organization, client, module and message
        /// navigations must all be reachable from ef.
        /// </summary>
        public static Audit ToWCF(HIFIS_AuditLog ef, Authentication authentication)
        {
            // UserName is written as "Last, First"; OrgName comes from BaseTableMapper.OrgName for
            // the audit's organization.
            Audit wcf = new Audit
            {
                UserName = ef.HIFIS_UserProfiles.UserLastName + ", " + ef.HIFIS_UserProfiles.UserFirstName,
                OrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
            };

            // ClientName is set only when the client's first name is present, and is written as
            // "First Last"; otherwise it keeps its default.
            if(ef.HIFIS_Clients.HIFIS_People.FirstName != null)
            {
                wcf.ClientName = ef.HIFIS_Clients.HIFIS_People.FirstName + " " + ef.HIFIS_Clients.HIFIS_People.LastName;
            }
            // Language is taken from the cached user vitals for this authentication; exactly
            // "en-CA" selects the English columns and any other culture selects the French ones.
            if(HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
            {
                wcf.ModuleName = ef.HIFIS_ModuleTypes.NameE;
                wcf.Message = ef.HIFIS_AuditMessages.MessageE;
            }
            else
            {
                wcf.ModuleName = ef.HIFIS_ModuleTypes.NameF;
                wcf.Message = ef.HIFIS_AuditMessages.MessageF;
            }
            // Timestamp is copied as stored, with no conversion.
            wcf.Timestamp = ef.Timestamp;
            return wcf;
        }

        #region ClientAttributesTab
        /// <summary>
        /// Fills the caller's ClientCountry with the birthplace fields; a null pEF returns pWCF
        /// untouched, so callers can pass a missing client without a check.
        /// </summary>
        public static ClientCountry ToWCF(HIFIS_Clients pEF, ClientCountry pWCF)
        {
            if (pEF != null)
            {
                pWCF.ClientID = pEF.ClientID;
                pWCF.CityFreeText = pEF.CityFreeText;
                pWCF.CityOfBirth = pEF.CityOfBirth;
                pWCF.CountryOfBirth = pEF.CountryOfBirth;
                pWCF.ProvinceFreeText = pEF.ProvinceFreeText;
                pWCF.ProvinceOfBirth = pEF.ProvinceOfBirth;

                // Hands the pair to BaseTableMapper.ToWCF after the specific fields are copied.
                BaseTableMapper.ToWCF(pWCF, pEF);
            }
            return pWCF;
        }

        /// <summary>
        /// Copies birthplace fields from the contract onto pEF, creating a fresh HIFIS_Clients when
        /// none is given, so the result is never null.
        /// </summary>
        public static HIFIS_Clients ToEF(HIFIS_Clients pEF, ClientCountry pWCF, Authentication authentication)
        {
            if (pEF == null)
            {
                pEF = new HIFIS_Clients();
            }

            if (pEF != null)
            {
                // ClientID is overwritten from the contract, so the contract's ID decides which
                // client row this entity represents.
                pEF.ClientID = pWCF.ClientID;
                pEF.CityFreeText = pWCF.CityFreeText;
                pEF.CityOfBirth = pWCF.CityOfBirth;
                pEF.CountryOfBirth = pWCF.CountryOfBirth;
                pEF.ProvinceFreeText = pWCF.ProvinceFreeText;
                pEF.ProvinceOfBirth = pWCF.ProvinceOfBirth;

                // BaseTableMapper.ToEF runs last and receives the authentication for whatever
                // shared columns it fills.
                BaseTableMapper.ToEF(pEF, pWCF, authentication);
            }
            return pEF;
        }
        #endregion



        /// <summary>
        /// Map data contract to people and client entity
        /// </summary>
        /// <param name="people"></param>
        /// <param name="client"></param>
        public static HIFIS_People ToEF(HIFIS_People people, ClientVitals client, Authentication authentication)
        {
            //mapping client specific fields
            people.FirstName = client.FirstName;
            // Name, gender, aliases and birth date fields are copied straight from the contract,
            // overwriting whatever the existing person row held.
            people.LastName = client.LastName;
            people.MiddleName = client.MiddleName;
            people.GenderTypeID = client.GenderTypeID;
            people.Aka1 = client.Aka1;
            people.Aka2 = client.Aka2;
            people.DOB = client.DOB;
            // ActiveYN is forced to "Y" on every save through this overload, regardless of the
            // person's previous state.
            people.DOBDateFirmYN = BaseTableMapper.YNBoolean(client.DOBDateFirmYNbool);
            people.ActiveYN = "Y";
            people.GeoRegionTypeID = client.GeoRegionTypeID;
            people.MetaDataSearch = client.MetaDataSearch;
            // Calculate Age
            people.CurrentAge = (short)ClientMapper.CalculateAge(client.DOB.Value, DateTime.Now);

            //mapping client independent fields
            people.ClusterID = authentication.CurrentClusterID;

            //Adding client person role if it's a get set person
            if (people.PersonID == 0)
            {
                people.HIFIS_People_PeopleRoles.Add(new HIFIS_People_PeopleRoles()
                {
                    PeopleRoleTypeID = 11,
                    DateStart = DateTime.Now
                });

            }

            // BaseTableMapper.ToEF is called after all specific fields, so any column it sets wins
            // over values assigned above.
            BaseTableMapper.ToEF(people, client, authentication);
            return people;
        }

        /// <summary>
        /// Returns completed years between dob and now: the year difference, minus one if now falls
        /// before the birthday in its year. Example: born on day 15 of month 6, checked on day 14
        /// of month 6 twenty-four years later gives 24 - 1 = 23; a day later it gives 24. A 29
        /// February birthday counts as reached on 1 March in non-leap years. If now is earlier than
        /// dob the result is negative.
        /// </summary>
        public static int CalculateAge(DateTime dob, DateTime now)
        {
            int age = now.Year - dob.Year;
            if (now.Month < dob.Month || (now.Month == dob.Month && now.Day < dob.Day)) age--;
            return age;
        }

        /// <summary>
        /// Builds a new client entity from the vitals contract; person fields are not touched here
        /// and are mapped separately onto HIFIS_People.
        /// </summary>
        public static HIFIS_Clients ToEF(ClientVitals wcf, Authentication authentication)
        {
            HIFIS_Clients entity = new HIFIS_Clients();
            entity.ClientID = wcf.ClientID;
            entity.PersonID = wcf.PersonID;
            entity.ClientStateTypeID = wcf.ClientStateTypeID;
            entity.DateOfDeath = wcf.DOD;
            // DeathDateAproxYN and IsChronicallyHomelessYN are stored as Y/N text, converted from
            // the contract's bool values by YNBoolean.
            entity.DeathDateAproxYN = BaseTableMapper.YNBoolean(wcf.DODApproxYN);
            entity.CauseOfDeathID = wcf.CauseOfDeathTypeID;
            entity.FileNumber = wcf.FileNumber;
            entity.IsStealthYN = wcf.IsStealthYN;
            entity.DisabilityYN = wcf.DisabilityYN;
            entity.MedicAlertYN = wcf.MedicAlertYN;
            entity.InfoVerifiedYN = wcf.InfoVerifiedYN;
            entity.AboriginalIndicatorID = wcf.AboriginalIndicatorID;
            entity.CitizenshipTypeID = wcf.CitizenshipTypeID;
            entity.VeteranStateID = wcf.VeteranStateID;
            entity.CountryOfBirth = wcf.CountryOfBirth;
            entity.ProvinceOfBirth = wcf.ProvinceOfBirth;
            entity.ProvinceFreeText = wcf.ProvinceFreeText;
            entity.CityOfBirth = wcf.CityOfBirth;
            entity.CityFreeText = wcf.CityFreeText;
            entity.ClientHousingStatusTypeID = wcf.ClientHousingStatusTypeID;
            entity.IsChronicallyHomelessYN = BaseTableMapper.YNBoolean(wcf.IsChronicallyHomelessYN);
            // An empty racial identity list is treated as undeclared: one InformationMissing row
            // is added to the entity, and the contract's own list is also changed by adding ID 1,
            // so the caller sees the contract altered after the call.
            if (wcf.ClientRacialIdentitiesTypeID.Count() == 0)
            {
                //Add undeclared if none were provided
                wcf.ClientRacialIdentitiesTypeID.Add(1);
                entity.HIFIS_Client_RacialIdentities.Add(new HIFIS_Client_RacialIdentities()
                {
                    ClientRacialIdentityTypeID = (short)ClientRacialIdentityTypes.InformationMissing,
                    ClientID = wcf.ClientID,
                    DateStart = DateTime.Now
                });
            }
            else
            {
                // One racial identity row is added per ID in the list, each stamped with
                // DateTime.Now; duplicate IDs produce duplicate rows because nothing removes
                // repeats.
                foreach (short i in wcf.ClientRacialIdentitiesTypeID)
                {
                    int c = (int)i;
                    entity.HIFIS_Client_RacialIdentities.Add(new HIFIS_Client_RacialIdentities()
                    {
                        ClientRacialIdentityTypeID = (short)c,
                        ClientID = wcf.ClientID,
                        DateStart = DateTime.Now
                    });
                }
            }
            // Shared columns are mapped last, after the child rows are attached.
            BaseTableMapper.ToEF(entity, wcf, authentication);

            return entity;
        }

		/// <summary>
		/// Same mapping as the creating overload, but onto an existing entity passed by ref; the
		/// caller's variable keeps referring to the same object since it is never reassigned.
		/// </summary>
		public static void ToEF(ref HIFIS_Clients entity, ClientVitals pWCF, Authentication authentication)
		{
            //mapping client specific fields
            entity.ClientID = pWCF.ClientID;
			entity.PersonID = pWCF.PersonID;
			// Every client field is overwritten from pWCF, including nulls, so a contract with a
			// missing value clears that column.
			entity.ClientStateTypeID = pWCF.ClientStateTypeID;
			entity.DateOfDeath = pWCF.DOD;
			entity.DeathDateAproxYN = BaseTableMapper.YNBoolean(pWCF.DODApproxYN);
			entity.CauseOfDeathID = pWCF.CauseOfDeathTypeID;
			entity.FileNumber = pWCF.FileNumber;
			entity.IsStealthYN = pWCF.IsStealthYN;
			entity.DisabilityYN = pWCF.DisabilityYN;
			entity.MedicAlertYN = pWCF.MedicAlertYN;
			entity.InfoVerifiedYN = pWCF.InfoVerifiedYN;
			entity.AboriginalIndicatorID = pWCF.AboriginalIndicatorID;
			entity.CitizenshipTypeID = pWCF.CitizenshipTypeID;
			entity.VeteranStateID = pWCF.VeteranStateID;
			entity.ProvinceOfBirth = pWCF.ProvinceOfBirth;
			entity.ProvinceFreeText = pWCF.ProvinceFreeText;
			entity.CountryOfBirth = pWCF.CountryOfBirth;
			entity.CityOfBirth = pWCF.CityOfBirth;
			entity.CityFreeText = pWCF.CityFreeText;
			entity.ClientHousingStatusTypeID = pWCF.ClientHousingStatusTypeID;
			entity.IsChronicallyHomelessYN = BaseTableMapper.YNBoolean(pWCF.IsChronicallyHomelessYN);
			// Racial identity rows are appended to whatever the collection already holds; existing
			// rows are not removed here, and an empty list again adds an InformationMissing row
			// and ID 1 to the contract's list.
			if (pWCF.ClientRacialIdentitiesTypeID.Count() == 0)
			{
				//Add undeclared if none were provided
				pWCF.ClientRacialIdentitiesTypeID.Add(1);
				entity.HIFIS_Client_RacialIdentities.Add(new HIFIS_Client_RacialIdentities()
				{
					ClientRacialIdentityTypeID = (short)ClientRacialIdentityTypes.InformationMissing,
					ClientID = pWCF.ClientID,
					DateStart = DateTime.Now
				});
			}
			else
			{
				// Each ID adds one row with the current time as start date; repeated IDs become
				// repeated rows.
				foreach (short i in pWCF.ClientRacialIdentitiesTypeID)
				{
					int c = (int)i;
					entity.HIFIS_Client_RacialIdentities.Add(new HIFIS_Client_RacialIdentities()
					{
						ClientRacialIdentityTypeID = (short)c,
						ClientID = pWCF.ClientID,
						DateStart = DateTime.Now
					});
				}
			}

			//mapping base properties
			BaseTableMapper.ToEF(entity, pWCF, authentication);

		}


		/// <summary>
		/// Creates a new person with one new client child and one role row in a single graph,
		/// returning it through the out parameter. The child client receives no ClientID or
		/// PersonID here, so those keys stay at their defaults on the new objects.
		/// </summary>
		public static void ToEF(out HIFIS_People entity, ClientVitals contract, Authentication authentication)
		{

			//create instance of people entity type that will be returned
			entity = new HIFIS_People();
			//mapping client specific fields
			entity.FirstName = contract.FirstName;
			// Person fields mirror the existing-person overload, but this one sets neither
			// CurrentAge nor MetaDataSearch itself, so those keep their defaults on the new row.
			entity.LastName = contract.LastName;
			entity.MiddleName = contract.MiddleName;
			entity.GenderTypeID = contract.GenderTypeID;
			entity.Aka1 = contract.Aka1;
			entity.Aka2 = contract.Aka2;
			entity.DOB = contract.DOB;
			entity.DOBDateFirmYN = BaseTableMapper.YNBoolean(contract.DOBDateFirmYNbool);
			// New persons created here always start active.
			entity.ActiveYN = "Y";
			entity.GeoRegionTypeID = contract.GeoRegionTypeID;

			// The client child carries only the client-level contract fields; date of death, cause
			// of death, InfoVerifiedYN and racial identities are not mapped by this overload.
			var hifisClient = new HIFIS_Clients();
			hifisClient.ClientStateTypeID = contract.ClientStateTypeID;
			hifisClient.FileNumber = contract.FileNumber;
			hifisClient.IsStealthYN = contract.IsStealthYN;
			hifisClient.DisabilityYN = contract.DisabilityYN;
			hifisClient.MedicAlertYN = contract.MedicAlertYN;
			hifisClient.AboriginalIndicatorID = contract.AboriginalIndicatorID;
			hifisClient.CitizenshipTypeID = contract.CitizenshipTypeID;
			hifisClient.VeteranStateID = contract.VeteranStateID;
			hifisClient.CountryOfBirth = contract.CountryOfBirth;
			hifisClient.ProvinceOfBirth = contract.ProvinceOfBirth;
			hifisClient.CityOfBirth = contract.CityOfBirth;
			hifisClient.ProvinceFreeText = contract.ProvinceFreeText;
			hifisClient.CityFreeText = contract.CityFreeText;
			hifisClient.ClientHousingStatusTypeID = contract.ClientHousingStatusTypeID;
			hifisClient.IsChronicallyHomelessYN = BaseTableMapper.YNBoolean(contract.IsChronicallyHomelessYN);
			
			// Adding the client to the person's collection links the two as one graph before the
			// role and shared columns are set.
			entity.HIFIS_Clients.Add(hifisClient);
			//Adding client person role
			var hifisPeoplePeopleRoles = new HIFIS_People_PeopleRoles();
			hifisPeoplePeopleRoles.PeopleRoleTypeID = 11; // 11 is client role in People_PeopleRoleType
			// Role start is the moment of mapping, not a value taken from the contract.
			hifisPeoplePeopleRoles.DateStart = DateTime.Now;
			entity.HIFIS_People_PeopleRoles.Add(hifisPeoplePeopleRoles);

			//mapping client independent fields
			BaseTableMapper.ToEF(entity, contract, authentication);


		}

        /// <summary>
        /// Map people and client EF to ClientVitals WCF
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="pEF"></param>
        public static ClientVitals ToWCF(Authentication authentication, HIFIS_Clients pEF)
        {
            // Builds the editable vitals contract for a client; with a null pEF it returns an
            // empty contract rather than null.
            var wcf = new ClientVitals();
            if (pEF != null)
            {
                //mapping client specific fields
                wcf.ClientID = pEF.ClientID;
                wcf.FirstName = pEF.HIFIS_People.FirstName;
                wcf.LastName = pEF.HIFIS_People.LastName;
                wcf.MiddleName = pEF.HIFIS_People.MiddleName;
                wcf.GenderTypeID = pEF.HIFIS_People.GenderTypeID;
                wcf.ClusterID = pEF.HIFIS_People.ClusterID;
                wcf.ClientStateTypeID = pEF.ClientStateTypeID;
                // Family membership is taken from an open group row whose group role type has
                // GroupTypeID 1; this reads through HIFIS_GroupRoleTypes, whereas the read-only
                // vitals mapper reads through HIFIS_Groups.
                wcf.IsInFamily = pEF.HIFIS_People.HIFIS_People_Groups.Any(l => l.HIFIS_GroupRoleTypes.GroupTypeID == 1 && l.DateEnd == null);
                wcf.DOD = pEF.DateOfDeath;
                wcf.DODApproxYN = BaseTableMapper.YNBoolean(pEF.DeathDateAproxYN);
                wcf.CauseOfDeathTypeID = pEF.CauseOfDeathID;
                wcf.Aka1 = pEF.HIFIS_People.Aka1;
                wcf.Aka2 = pEF.HIFIS_People.Aka2;
                wcf.DOB = pEF.HIFIS_People.DOB;
                wcf.CountryOfBirth = pEF.CountryOfBirth;
                wcf.CityOfBirth = pEF.CityOfBirth;
                wcf.ProvinceOfBirth = pEF.ProvinceOfBirth;
                wcf.ProvinceFreeText = pEF.ProvinceFreeText;
                wcf.CityFreeText = pEF.CityFreeText;
                wcf.DOBDateFirmYNbool = BaseTableMapper.YNBoolean(pEF.HIFIS_People.DOBDateFirmYN);
                wcf.DisabilityYN = pEF.DisabilityYN;
                wcf.MedicAlertYN = pEF.MedicAlertYN;
                wcf.InfoVerifiedYN = pEF.InfoVerifiedYN;
                wcf.AproximativeAge = pEF.HIFIS_People.CurrentAge;
                wcf.FileNumber = pEF.FileNumber;
                wcf.IsStealthYN = pEF.IsStealthYN;
                // PersonID is taken from the loaded person, not from the client's own PersonID
                // column.
                wcf.PersonID = pEF.HIFIS_People.PersonID;
                wcf.AboriginalIndicatorID = pEF.AboriginalIndicatorID;
                wcf.CitizenshipTypeID = pEF.CitizenshipTypeID;
                wcf.GeoRegionTypeID = pEF.HIFIS_People.GeoRegionTypeID;
                wcf.VeteranStateID = pEF.VeteranStateID;
                wcf.ClientHousingStatusTypeID = pEF.ClientHousingStatusTypeID;
                wcf.IsChronicallyHomelessYN = BaseTableMapper.YNBoolean(pEF.IsChronicallyHomelessYN);
                // The racial identity IDs are copied into a new list, so changes to the contract's
                // list do not reach the entity collection.
                wcf.ClientRacialIdentitiesTypeID = pEF.HIFIS_Client_RacialIdentities.Select(c => c.ClientRacialIdentityTypeID).ToList();
                // Same active-consent rule as the read-only vitals: expiry today or later, or no
                // expiry.
                wcf.HasActiveConsent = pEF.HIFIS_Consent.Where(cs => cs.ExpiryDate >= DateTime.Today || cs.ExpiryDate == null).Any();

                if (wcf.HasActiveConsent)
                {
                    // Uses the same ordering as the read-only vitals mapper (types other than 2
                    // first, then latest or open expiry), so both contracts report the same
                    // consent for a client.
                    wcf.ConsentTypeID = pEF.HIFIS_Consent
                                            .Where(cs => cs.ExpiryDate >= DateTime.Today || cs.ExpiryDate == null)
                                            .OrderByDescending(x => x.ConsentTypeID != 2)
                                                .ThenByDescending(cn => cn.ExpiryDate ?? DateTime.MaxValue)
                                            .FirstOrDefault()
                                            .ConsentTypeID;

                    // Takes the organization of the first service provider linked to the chosen
                    // consent.
                    wcf.ConsentOrg = pEF.HIFIS_Consent
                                            .Where(cs => cs.ExpiryDate >= DateTime.Today || cs.ExpiryDate == null)
                                            .OrderByDescending(x => x.ConsentTypeID != 2)
                                                .ThenByDescending(cn => cn.ExpiryDate ?? DateTime.MaxValue)
                                            .FirstOrDefault()
                                            .HIFIS_Consent_ServiceProviders
                                            .FirstOrDefault()
                                            .OrgID;
                }

                //Setting client attestation for current org
                HIFIS_Client_Attestation attestation = pEF.HIFIS_Client_Attestation.Where(a => a.OrgID == authentication.CurrentOrgID).FirstOrDefault();
                // Only the current organization's first attestation row is considered; without one
                // the attestation fields keep their defaults.
                if (attestation != null)
                {
                    wcf.CurrentOrgAttestation = true;
                    wcf.CurrentOrgAttestationUser = attestation.UserID;
                    wcf.CurrentOrgConfirmedAttestation = attestation.ActiveYN.ToUpper().Equals("Y");
                }

                // Shared columns are mapped inside the null check, so an empty contract gets none
                // of them.
                BaseTableMapper.ToWCF(wcf, pEF);
            }
            return wcf;
        }

        #region ClientHistoryChange
        /// <summary>
        /// Creates a new history change row; the row's own key is not copied, only client, date,
        /// field type and value.
        /// </summary>
        public static HIFIS_ClientHistoryChanges ToEF(ClientHistoryChange item, Authentication authentication)
        {
            HIFIS_ClientHistoryChanges entity = new HIFIS_ClientHistoryChanges();

            entity.ClientID = item.ClientID;
            entity.DateOfChange = item.DateOfChange;
            entity.FieldTypeID = item.FieldTypeID;
            entity.Value = item.Value;

            BaseTableMapper.ToEF(entity, item, authentication);
            return entity;
        }

        /// <summary>
        /// ClientHistoryChanges, which holds the row key, is copied back so the contract can refer
        /// to an existing row.
        /// </summary>
        public static ClientHistoryChange ToWCF(HIFIS_ClientHistoryChanges item, Authentication authentication)
        {
            ClientHistoryChange wcf = new ClientHistoryChange();

            wcf.ClientHistoryChanges = item.ClientHistoryChanges;
            wcf.ClientID = item.ClientID;
            // The display name is "First Last" read through the client's person, so that
            // navigation must be loaded.
            wcf.ClientName = item.HIFIS_Clients.HIFIS_People.FirstName + " " + item.HIFIS_Clients.HIFIS_People.LastName;
            wcf.DateOfChange = item.DateOfChange;
            wcf.FieldTypeID = item.FieldTypeID;
            // The field type name is chosen between English and French by LanguagePicker from the
            // caller's authentication.
            wcf.FieldTypeName = BaseTableMapper.LanguagePicker(item.HIFIS_ClientHistory_FieldTypes.NameE, item.HIFIS_ClientHistory_FieldTypes.NameF, authentication);
            wcf.Value = item.Value;

            BaseTableMapper.ToWCF(wcf, item);
            return wcf;
        }
        #endregion

        #region ClientAppearance
        /// <summary>
        /// Writes appearance fields onto the given entity; pEF must not be null as no entity is
        /// created here.
        /// </summary>
        public static HIFIS_Clients ToEF(HIFIS_Clients pEF, ClientAppearance pWCF, Authentication authentication)
        {
            pEF.ClientID = pWCF.ClientID;
            pEF.HairColorTypeID = pWCF.HairColorTypeID;
            pEF.EyeColorTypeID = pWCF.EyeColorTypeID;
            pEF.ClientHeight = pWCF.ClientHeight;
            pEF.ClientWeight = pWCF.ClientWeight;

            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;
        }
        /// <summary>
        /// The incoming pWCF is replaced by a new contract straight away, so values the caller put
        /// in it are ignored and the caller's object is not modified.
        /// </summary>
        public static ClientAppearance ToWCF(ClientAppearance pWCF, HIFIS_Clients pEF, Authentication authentication)
        {
            pWCF = new ClientAppearance();
            pWCF.ClientID = pEF.ClientID;
            pWCF.HairColorTypeID = pEF.HairColorTypeID;
            pWCF.EyeColorTypeID = pEF.EyeColorTypeID;
            pWCF.ClientHeight = pEF.ClientHeight;
            pWCF.ClientWeight = pEF.ClientWeight;

            BaseTableMapper.ToWCF(pWCF, pEF);
            return pWCF;
        }
        #endregion

        #region ClientDistinguishingFeature   
        /// <summary>
        /// Maps one distinguishing feature, with its type name resolved to the caller's language;
        /// the feature type navigation must be loaded.
        /// </summary>
        public static ClientDistinguishingFeature ToWCF(HIFIS_Client_DistinguishingFeatures pEF, Authentication authentication)
        {
            ClientDistinguishingFeature wcf = new ClientDistinguishingFeature();

            wcf.Description = pEF.Description;
            wcf.ClientDistinguishingFeatureID = pEF.ClientDistinguishingFeatureID;
            wcf.ClientID = pEF.ClientID;
            wcf.DistinguishingFeatureTypeID = pEF.DistinguishingFeatureTypeID;
            wcf.DistinguishingFeatureDescription = BaseTableMapper.LanguagePicker(pEF.HIFIS_DistinguishingFeatureTypes.NameE, pEF.HIFIS_DistinguishingFeatureTypes.NameF, authentication);

            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Overwrites the given entity with the contract's values, including its key; pEF must not
        /// be null.
        /// </summary>
        public static HIFIS_Client_DistinguishingFeatures ToEF(HIFIS_Client_DistinguishingFeatures pEF, ClientDistinguishingFeature pWCF, Authentication authentication)
        {
            pEF.ClientID = pWCF.ClientID;
            pEF.ClientDistinguishingFeatureID = pWCF.ClientDistinguishingFeatureID;
            pEF.DistinguishingFeatureTypeID = pWCF.DistinguishingFeatureTypeID;
            pEF.Description = pWCF.Description;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;
        }
        #endregion
        #region ClientFamily

        /// <summary>
        /// Creates a membership row from a family member contract. GroupHeadYN is "Y" exactly when
        /// the role type ID is 2, and ServiceFee and EmergencyContactYN always start at 0 and "N"
        /// because this contract does not carry them.
        /// </summary>
        public static HIFIS_People_Groups ToEF(FamilyMemberContract wcf, Authentication authentication)
        {
            HIFIS_People_Groups entity = new HIFIS_People_Groups();

            entity.PersonID = wcf.PersonID;
            entity.GroupID = wcf.GroupID;
            // Role and relationship type IDs are cast to short; a value outside the short range
            // would wrap in an unchecked context.
            entity.GroupRoleTypeID = (short)wcf.GroupRoleTypeID;
            entity.PeopleRelationshipTypeID = (short)wcf.RelationshipTypeID;
            entity.GroupHeadYN = wcf.GroupRoleTypeID == 2 ? "Y" : "N";
            entity.DateStart = wcf.DateStart;
            entity.DateEnd = wcf.DateEnd;
            entity.ServiceFee = 0m;
            entity.EmergencyContactYN = "N";

            BaseTableMapper.ToEF(entity, wcf, authentication);
            return entity;
        }

        /// <summary>
        /// Updates an existing membership from the family member contract; unlike the creating
        /// overload it leaves ServiceFee and EmergencyContactYN as they already are on pEF.
        /// </summary>
        public static HIFIS_People_Groups ToEF(HIFIS_People_Groups pEF, FamilyMemberContract pWCF, Authentication authentication)
        {

            pEF.PeopleGroupID = pWCF.PeopleGroupID;
            pEF.PersonID = pWCF.PersonID;
            pEF.PeopleRelationshipTypeID = (short)pWCF.RelationshipTypeID;
            pEF.DateEnd = pWCF.DateEnd;
            pEF.DateStart = pWCF.DateStart;
            // Group head flag follows the same rule: "Y" only for role type ID 2.
            pEF.GroupHeadYN = pWCF.GroupRoleTypeID == 2 ? "Y" : "N";
            pEF.GroupID = pWCF.GroupID;
            pEF.GroupRoleTypeID = (short)pWCF.GroupRoleTypeID;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;

        }
        /// <summary>
        /// Creates a membership from the fuller group contract, copying fee, emergency contact and
        /// head flag as given rather than deriving them.
        /// </summary>
        public static HIFIS_People_Groups ToEF(ClientGroupContract pWCF, Authentication authentication)
        {
            HIFIS_People_Groups data = new HIFIS_People_Groups();

            data.PeopleGroupID = pWCF.PeopleGroupID;
            data.PersonID = pWCF.PersonID;
            data.PeopleRelationshipTypeID = pWCF.PeopleRelationshipTypeID;
            data.DateEnd = pWCF.DateEnd;
            data.DateStart = pWCF.DateStart;
            data.EmergencyContactYN = pWCF.EmergencyContactYN;
            data.GroupHeadYN = pWCF.GroupHeadYN;
            data.GroupID = pWCF.GroupID;
            data.GroupRoleTypeID = pWCF.GroupRoleTypeID;
            data.ServiceFee = pWCF.ServiceFee;
            BaseTableMapper.ToEF(data, pWCF, authentication);
            return data;

        }

        /// <summary>
        /// Same field set as the group-contract overload but written onto an existing entity,
        /// including its key.
        /// </summary>
        public static HIFIS_People_Groups ToEF(HIFIS_People_Groups pEF, ClientFamilyMemberContract pWCF, Authentication authentication)
        {

            pEF.PeopleGroupID = pWCF.PeopleGroupID;
            pEF.PersonID = pWCF.PersonID;
            pEF.PeopleRelationshipTypeID = pWCF.PeopleRelationshipTypeID;
            pEF.DateEnd = pWCF.DateEnd;
            pEF.DateStart = pWCF.DateStart;
            pEF.EmergencyContactYN = pWCF.EmergencyContactYN;
            pEF.GroupHeadYN = pWCF.GroupHeadYN;
            pEF.GroupID = pWCF.GroupID;
            pEF.GroupRoleTypeID = pWCF.GroupRoleTypeID;
            pEF.ServiceFee = pWCF.ServiceFee;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;

        }

        /// <summary>
        /// Maps each membership in list order and numbers them from 1: the first gets Sequence 1,
        /// the second 2, and so on, replacing the 0 set by the single-item mapper.
        /// </summary>
        public static List<FamilyMemberContract> ToWCF(List<HIFIS_People_Groups> pEF, Authentication authentication)
        {
            List<FamilyMemberContract> data = new List<FamilyMemberContract>();
            int i = 0;
            foreach (HIFIS_People_Groups group in pEF)
            {
                FamilyMemberContract wcf = ToWCF(group, new FamilyMemberContract(), authentication);
                wcf.Sequence = ++i;
                data.Add(wcf);
            }
            return data;
        }

        /// <summary>
        /// Fills a family member contract for display; with a null pEF the contract comes back
        /// unchanged.
        /// </summary>
        public static FamilyMemberContract ToWCF(HIFIS_People_Groups pEF, FamilyMemberContract pWCF, Authentication authentication)
        {
            if (pEF != null)
            {
                pWCF.PeopleFamilyMember = "Who knows";
                pWCF.PeopleGroupID = pEF.PeopleGroupID;
                pWCF.PersonID = pEF.PersonID;
                // ClientID is read from the first client of the member's person, so a person with
                // no client row makes FirstOrDefault return null here.
                pWCF.ClientID = pEF.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID;
                pWCF.DOB = pEF.HIFIS_People.DOB;
                // FullName is "Last, First"; gender, relationship and role names are picked per
                // the caller's language.
                pWCF.FullName = pEF.HIFIS_People.LastName + ", " + pEF.HIFIS_People.FirstName;
                pWCF.Gender = BaseTableMapper.LanguagePicker(pEF.HIFIS_People.HIFIS_GenderTypes.NameE, pEF.HIFIS_People.HIFIS_GenderTypes.NameF, authentication);
                pWCF.GroupID = pEF.GroupID;
                pWCF.Relationship = BaseTableMapper.LanguagePicker(pEF.HIFIS_PeopleRelationshipTypes.NameE, pEF.HIFIS_PeopleRelationshipTypes.NameF, authentication);
                pWCF.Role = BaseTableMapper.LanguagePicker(pEF.HIFIS_GroupRoleTypes.NameE, pEF.HIFIS_GroupRoleTypes.NameF, authentication);
                pWCF.GroupRoleTypeID = pEF.GroupRoleTypeID;
                pWCF.Sequence = 0;

            }
            return pWCF;
        }

        /// <summary>
        /// A null pEF is swapped for a blank entity so the contract is still returned, filled with
        /// default values.
        /// </summary>
        public static ClientFamilyMemberContract ToWCF(HIFIS_People_Groups pEF, Authentication authentication)
        {
            ClientFamilyMemberContract wcf = new ClientFamilyMemberContract();
            if(pEF == null)
            {
                pEF = new HIFIS_People_Groups();
            }
            wcf.PeopleGroupID = pEF.PeopleGroupID;
            wcf.PersonID = pEF.PersonID;
            // A missing relationship type becomes 0 through GetValueOrDefault.
            wcf.PeopleRelationshipTypeID = pEF.PeopleRelationshipTypeID.GetValueOrDefault();
            wcf.DateEnd = pEF.DateEnd;
            wcf.DateStart = pEF.DateStart;
            wcf.EmergencyContactYN = pEF.EmergencyContactYN;
            wcf.GroupHeadYN = pEF.GroupHeadYN;
            wcf.GroupID = pEF.GroupID;
            wcf.GroupRoleTypeID = pEF.GroupRoleTypeID;
            wcf.ServiceFee = pEF.ServiceFee;

            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Map members of client family
        /// </summary>
        /// <param name="pEF"></param>
        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public static ClientGroup ToWCF(HIFIS_People_Groups pEF, ClientGroup pWCF, Authentication authentication)
        {
            // Copies membership fields including HifisRowVersion directly; this overload does not
            // call BaseTableMapper.ToWCF.
            if (pEF != null)
            {
                pWCF.PeopleGroupID = pEF.PeopleGroupID;
                pWCF.DateEnd = pEF.DateEnd;
                pWCF.DateStart = pEF.DateStart;
                pWCF.EmergencyContactYN = pEF.EmergencyContactYN;
                // PeopleRelationshipTypeID must have a value, since .Value on an empty nullable
                // throws.
                pWCF.FamilyRelationshipTypeID = (int)pEF.PeopleRelationshipTypeID.Value;
                pWCF.GroupHeadYN = pEF.GroupHeadYN;
                pWCF.GroupID = pEF.GroupID;
                pWCF.GroupRoleTypeID = pEF.GroupRoleTypeID;
                pWCF.HifisRowVersion = pEF.HifisRowVersion;
                pWCF.ServiceFee = pEF.ServiceFee;
            }
            return pWCF;
        }
        /// <summary>
        /// Map Client Family Information to WCF
        /// </summary>
        /// <param name="pEF"></param>
        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public static ClientFamily ToWCF(HIFIS_People pEF, ClientFamily pWCF, Authentication authentication)
        {
            // Fills family details for a person; a null pEF returns the contract unchanged.
            if (pEF != null)
            {
                //Try to get family if they are
                HIFIS_People_Groups pg = pEF.HIFIS_People_Groups.Where(f => f.DateEnd.Equals(null)).FirstOrDefault();
                pWCF.PersonID = pEF.PersonID;
                pWCF.FirstName = pEF.FirstName;
                pWCF.LastName = pEF.LastName;
                pWCF.MiddleName = pEF.MiddleName;
                pWCF.GenderTypeID = pEF.GenderTypeID;
                pWCF.Aka1 = pEF.Aka1;
                pWCF.Aka2 = pEF.Aka2;
                pWCF.DOB = pEF.DOB;
                pWCF.DOBDateFirmYNbool = BaseTableMapper.YNBoolean(pEF.DOBDateFirmYN);
                // Approximate age is the year difference minus one when the birthday is still
                // ahead this year. Month and day of both dates are placed in the leap year 2000 so
                // a 29 February birthday still parses; a positive day difference gives Sign 1 and
                // one year off, and zero or negative gives nothing off. Example: 30 years apart,
                // birthday month 9 day 1, today month 3 day 10: the difference is positive, so the
                // age is 29.
                if (pEF.DOB.HasValue)
                pWCF.AproximativeAge = (short?)(DateTime.Today.Year - pEF.DOB.Value.Year - Math.Max(0, Math.Sign((DateTime.Parse("2000-" + pEF.DOB.Value.Month + "-" + pEF.DOB.Value.Day) - DateTime.Parse("2000-" + DateTime.Today.Month + "-" + DateTime.Today.Day)).Days)));

                // With an open membership the person is marked as in a family and the group fields
                // are copied; without one FamilyStatusSingle is true and the group fields keep
                // their defaults.
                if (pg != null)
                {
                    // The nested group contract is built by the ClientGroup overload, which
                    // requires the membership's relationship type to be set.
                    pWCF.PeopleGroupData = ToWCF(pg, new ClientGroup(), authentication);
                    pWCF.FamilyStatusSingle = false;
                    pWCF.GroupRoleTypeID = pg.GroupRoleTypeID;
                    pWCF.PeopleGroupID = pg.PeopleGroupID;
                    pWCF.DateEnd = pg.DateEnd;
                    pWCF.DateStart = pg.DateStart;
                    pWCF.GroupID = pg.GroupID;
                    pWCF.GroupRoleTypeID = pg.GroupRoleTypeID;
                }
                else
                {
                    pWCF.FamilyStatusSingle = true;
                }


            }
            return pWCF;
        }

        /// <summary>
        /// Maps a group header; a null pEF yields an empty contract.
        /// </summary>
        public static GroupContract ToWCF(HIFIS_Groups pEF, Authentication authentication)
        {
            GroupContract wcf = new GroupContract();
            if (pEF != null)
            {
                wcf.DateEnd = pEF.DateEnd;
                wcf.DateStart = pEF.DateStart;
                wcf.GroupCode = pEF.GroupCode;
                wcf.GroupID = pEF.GroupID;
                wcf.GroupHeadPersonID = pEF.GroupHeadPersonID;
                wcf.GroupTypeID = pEF.GroupTypeID;
                BaseTableMapper.ToWCF(wcf, pEF);

            }
            return wcf;
        }
        #endregion
        #region Vehicle
        /// <summary>
        /// Maps each car in list order; an empty list gives an empty list.
        /// </summary>
        internal static List<Vehicle> ToWCF(List<HIFIS_PeopleCars> pEF, Authentication authentication)
        {
            List<Vehicle> vehicles = new List<Vehicle>();
            foreach (HIFIS_PeopleCars car in pEF)
            {
                vehicles.Add(ToWCF(car, authentication));
            }
            return vehicles;
        }
        /// <summary>
        /// Copies vehicle fields one to one, then hands over to BaseTableMapper.ToWCF.
        /// </summary>
        internal static Vehicle ToWCF(HIFIS_PeopleCars pEF, Authentication authentication)
        {
            Vehicle wcf = new Vehicle()
            {
                PeopleCarID = pEF.PeopleCarID,
                PersonID = pEF.PersonID,
                Make = pEF.Make,
                Model = pEF.Model,
                Year = pEF.Year,
                Colour = pEF.Colour,
                LicencePlate = pEF.LicencePlate,
                DateStart = pEF.DateStart,
                DateEnd = pEF.DateEnd,
            };
            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Overwrites the given car entity, including its key, from the contract; pEF must not be
        /// null.
        /// </summary>
        internal static HIFIS_PeopleCars ToEF(Vehicle pWCF, HIFIS_PeopleCars pEF, Authentication authentication)
        {
            pEF.PeopleCarID = pWCF.PeopleCarID;
            pEF.PersonID = pWCF.PersonID;
            pEF.Make = pWCF.Make;
            pEF.Model = pWCF.Model;
            pEF.Year = pWCF.Year;
            pEF.Colour = pWCF.Colour;
            pEF.LicencePlate = pWCF.LicencePlate;
            pEF.DateStart = pWCF.DateStart;
            pEF.DateEnd = pWCF.DateEnd;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;
        }
        #endregion
        #region ClientHousingHistory

        /// <summary>
        /// Builds the housing history contract for one client-house row, resolving placement,
        /// retention, subsidies, income and dependency flags through several navigations that must
        /// be loadable.
        /// </summary>
        public static ClientHousingHistory ToWCF(HIFIS_Clients_Houses ef, Authentication authentication)
        {
            HousingUnit b;
            // HouseID and DateStart are required here: .Value and the DateTime cast throw when the
            // stored values are null.
            var wcf = new ClientHousingHistory
            {
                ClientID = ef.ClientID,
                ClientHouseID = ef.ClientHouseID,
                HouseID = (int)ef.HouseID.Value,
                DateStart = (DateTime)ef.DateStart,
                DateEnd = ef.DateEnd,
                LastRent = ef.LastRent,
                Telephone1 = ef.Telephone1,
                Telephone1Ext = ef.Telephone1Ext,
                Telephone2 = ef.Telephone2,
                MobilePhone = ef.MobilePhone,
                Email = ef.Email
            };

            // Placement details are filled only when a placement is linked; otherwise
            // ActiveHousingPlacement is false and the other placement fields keep their defaults.
            if (ef.HousePlacementID != null)
            {
                wcf.HousePlacementID = ef.HousePlacementID;
                wcf.HousePlacementServiceID = ef.HIFIS_HousePlacements.ServiceID;
                wcf.HousePlacementOrgID = ef.HIFIS_HousePlacements.HIFIS_Services.OrganizationID;
                wcf.HousePlacementFollowUpCompleted = ef.HIFIS_HousePlacements.FollowUpCompleteYN == "Y" ? true : false;
                // A placement counts as active exactly when PlacementEndedYN is "N"; a null value
                // counts as not active.
                wcf.ActiveHousingPlacement = ef.HIFIS_HousePlacements.PlacementEndedYN == "N" ? true : false;
            }
            else
            {
                wcf.ActiveHousingPlacement = false;
            }

            // House details and subsidies are delegated to HousingUnitMapper; the out HousingUnit
            // it returns is received into b.
            wcf.HouseDetails = HousingUnitMapper.ToWCF(out b, ef.HIFIS_Houses, authentication);
            wcf.Subsidies = HousingUnitMapper.ToWCF(ef.HIFIS_HousingSubsidy, authentication);

            // HasDependencies is false only when there is no placement, no retention, no subsidy
            // and no housing follow-up; any one of them makes it true.
            if (ef.HousePlacementID == null && ef.HouseRetentionID == null && ef.HIFIS_HousingSubsidy.Count() == 0 && ef.HIFIS_Followup_Housing.Count() == 0)
            {
                wcf.HasDependencies = false;
            }
            else
            {
                wcf.HasDependencies = true;
            }
            //Sum Client income
            if (ef.HIFIS_Clients.HIFIS_ClientIncomes != null)
            {
                // Sums MonthlyAmount over incomes visible to the caller: unshared incomes only
                // from the caller's organization, plus shared or unflagged ones, that started
                // before now and have not ended. Example: 500 shared plus 300 unshared owned by
                // another organization gives 500.
                wcf.ClientIncome = ef.HIFIS_Clients.HIFIS_ClientIncomes
                    .Where(ci => (ci.ShareYN == "N" && ci.OwnerOrgID == authentication.CurrentOrgID) || (ci.ShareYN == "Y") || ci.ShareYN == null)
                    .Where(ci => (ci.DateEnd == null || ci.DateEnd > DateTime.Now) && ci.DateStart < DateTime.Now)
                    .Sum(ci => ci.MonthlyAmount);
            }

            // Retention is active when a retention is linked and its service has no end date;
            // HouseRetentionID is copied in both branches.
            if (ef.HouseRetentionID != null && ef.HIFIS_HousePlacements1.HIFIS_Services.DateEnd == null)
            {
                wcf.HouseRetentionID = ef.HouseRetentionID;
                wcf.HasActiveHousingRetention = true;
            }
            else
            {
                wcf.HouseRetentionID = ef.HouseRetentionID;
                wcf.HasActiveHousingRetention = false;
            }

            if (ef.HouseRetentionID != null)
            {
                // The retention organization comes from the retention's service, read through
                // HIFIS_HousePlacements1.
                wcf.HouseRetentionOrgID = (int?)ef.HIFIS_HousePlacements1.HIFIS_Services.OrganizationID;
            }
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }



        /// <summary>
        /// Creates a client-house entity; only the stored columns are copied, and the computed
        /// contract values (flags, income, details) are not written back.
        /// </summary>
        public static HIFIS_Clients_Houses ToEF(ClientHousingHistory wcf, Authentication authentication)
        {
            var ef = new HIFIS_Clients_Houses
            {
                ClientHouseID = wcf.ClientHouseID,
                HouseID = wcf.HouseID,
                ClientID = wcf.ClientID,

                HousePlacementID = wcf.HousePlacementID,
                HouseRetentionID = wcf.HouseRetentionID,

                DateStart = wcf.DateStart,
                DateEnd = wcf.DateEnd,
                LastRent = wcf.LastRent,
                Telephone1 = wcf.Telephone1,
                Telephone1Ext = wcf.Telephone1Ext,
                Telephone2 = wcf.Telephone2,
                MobilePhone = wcf.MobilePhone,
                Email = wcf.Email,
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        #endregion
        #region ClientAddress

        /// <summary>
        /// Maps each address link in list order into read contracts.
        /// </summary>
        public static List<ClientAddressReadContract> ToWCF(List<HIFIS_People_Addresses> pEF, Authentication authentication)
        {
            List<ClientAddressReadContract> data = new List<ClientAddressReadContract>();

            foreach (HIFIS_People_Addresses ef in pEF)
            {
                data.Add(ToWCF(ef, authentication));
            }

            return data;
        }


        /// <summary>
        /// Builds the display address; the address navigation must be loaded.
        /// </summary>
        public static ClientAddressReadContract ToWCF(HIFIS_People_Addresses pEF, Authentication authentication)
        {
            ClientAddressReadContract wcf = new ClientAddressReadContract();
            // The two address lines are joined with a single space, so an empty second line leaves
            // a trailing space.
            wcf.Address = pEF.HIFIS_Addresses.AddressLn1 + ' ' + pEF.HIFIS_Addresses.AddressLn2;
            // For CountryID 1 the city comes from the city lookup in the caller's language and
            // stays unset when no lookup row is linked; for any other country the free-text
            // international city name is used.
            if (pEF.HIFIS_Addresses.CountryID == 1)
            {
                if (pEF.HIFIS_Addresses.HIFIS_CityTypes != null)
                {
                    wcf.City = BaseTableMapper.LanguagePicker(pEF.HIFIS_Addresses.HIFIS_CityTypes.NameE, pEF.HIFIS_Addresses.HIFIS_CityTypes.NameF, authentication);
                }
            }
            else
            {
                wcf.City = pEF.HIFIS_Addresses.InternationalCityName;
            }
            // HouseType is always the empty string in this mapping.
            wcf.HouseType = "";
            wcf.AddressID = pEF.AddressID;
            wcf.ClientAddressID = pEF.PeopleAddressID;
            wcf.PersonID = pEF.PersonID;
            wcf.DateEnd = pEF.DateEnd;
            wcf.DateStart = pEF.DateStart;
            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Fills the caller's address contract with link fields only; the address text is not read.
        /// </summary>
        public static ClientAddressContract ToWCF(HIFIS_People_Addresses pEF, ClientAddressContract pWCF, Authentication authentication)
        {
            pWCF.ClientAddressID = pEF.PeopleAddressID;
            pWCF.AddressID = pEF.AddressID;
            pWCF.PersonID = pEF.PersonID;
            pWCF.DateEnd = pEF.DateEnd;
            pWCF.DateStart = pEF.DateStart;

            BaseTableMapper.ToWCF(pWCF, pEF);
            return pWCF;

        }
        /// <summary>
        /// Copies only the key, client and end date of a client-house row into the caller's
        /// contract.
        /// </summary>
        public static ClientHouseContract ToWCF(HIFIS_Clients_Houses pEF, ClientHouseContract pWCF, Authentication authentication)
        {
            pWCF.ClientHouseID = pEF.ClientHouseID;
            pWCF.ClientID = pEF.ClientID;
            pWCF.DateEnd = pEF.DateEnd;

            BaseTableMapper.ToWCF(pWCF, pEF);
            return pWCF;
        }
        /// <summary>
        /// A null pEF is replaced by a new entity, so callers get a usable row either way; all link
        /// fields, including the key, are taken from the contract.
        /// </summary>
        public static HIFIS_People_Addresses ToEF(HIFIS_People_Addresses pEF, ClientAddressContract pWCF, Authentication authentication)
        {
            if (pEF == null)
            {
                pEF = new HIFIS_People_Addresses();
            }
            pEF.AddressID = pWCF.AddressID;
            pEF.PeopleAddressID = pWCF.ClientAddressID;
            pEF.PersonID = pWCF.PersonID;
            pEF.DateEnd = pWCF.DateEnd;
            pEF.DateStart = pWCF.DateStart;

            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;
        }
        #endregion

        #region ISC Case Number

        /// <summary>
        /// Returns a Client list by Name information contract from the provided database view.
        /// </summary>
        /// <param name="entity">Database View Type</param>
        /// <param name="authentication">Authentication for Localization Context</param>
        /// <returns>Information contract from the database view</returns>
        public static ClientListByNameInfo ToWCF_ClientListByNameInfo(this vw_CoordinatedAccessExport entity, Authentication authentication)
        {
            //Check if the current program is set to the English user configuration
            bool isEnglish = authentication.CurrentCulture == "en-CA";

            // Extension method mapping one coordinated access export view row into the list
            // contract. Each bilingual column pair (gender, household, recent module, housing
            // type, region) takes its E value only when the authentication culture is exactly
            // "en-CA", and its F value for any other culture. All other view columns are copied as
            // they are, and HousingTypeID is placed in HousingType.
            return new ClientListByNameInfo
            {
                //Client
                ClientID = entity.ClientID,
                FileNumber = entity.FileNumber,
                ClusterID = entity.ClusterID,
                FirstName = entity.FirstName,
                LastName = entity.LastName,
                CurrentAge = entity.CurrentAge,
                GenderTypeName = isEnglish ? entity.GenderNameE : entity.GenderNameF,
                AboriginalIndicatorID = entity.AboriginalIndicatorID,
                CitizenshipTypeID = entity.CitizenshipTypeID,
                HouseID = entity.HouseID,
                StayID = entity.StayID,
                GroupID = entity.GroupID,
                GroupHeadYN = entity.GroupHeadYN,
                HouseholdTypeName = isEnglish ? entity.HouseholdNameE : entity.HouseholdNameF,
                //Triage/Acuity
                AcuityTriageStartDateTime = entity.AcuityTriageStartDateTime,
                AcuityTriageScore = entity.AcuityTriageScore,
                AcuityTriageTypeID = entity.AcuityTriageTypeID,
                AcuityFullAssessmentStartDateTime = entity.AcuityFullAssessmentStartDateTime,
                AcuityFullAssessmentScore = entity.AcuityFullAssessmentScore,
                AcuityFullAssessmentTypeID = entity.AcuityFullAssessmentTypeID,
                //Vulnerability
                CurrentEpisodeDays = entity.CurrentEpisodeDays,
                LifetimeHomelessDays = entity.LifetimeHomelessDays,
                ChronicallyHomelessYN = entity.ChronicallyHomelessYN,
                HomelessIn365Days = entity.HomelessIn365Days,
                HomelessIn1095Days = entity.HomelessIn1095Days,
                TotalUnshelteredInLifetimeDays = entity.TotalUnshelteredInLifetimeDays,
                FirstEpisodeYN = entity.FirstEpisodeYN,
                RecentEpisodeYN = entity.RecentEpisodeYN,
                NewClientYN = entity.NewClientYN,
                PreviousPlacementYN = entity.PreviousPlacementYN,
                RecentlyActiveYN = entity.RecentlyActiveYN,

                LatestCityID = entity.LatestCityID,

                SearchStartedDate = entity.SearchStartedDate,
                HousingSecuredDate = entity.HousingSecuredDate,
                ExpectedMoveInDate = entity.ExpectedMoveInDate,

                BarredModuleTypeID = entity.BarredModuleTypeID,

                IncomeTypeID = entity.IncomeTypeID,
                IncomeMonthlyAmount = entity.IncomeMonthlyAmount,
                IncomeStartDate = entity.IncomeStartDate,

                IdentificationTypeID = entity.IdentificationTypeID,

                SinceLastActivityDays = entity.SinceLastActivityDays,
                RecentInteractionDateTime = entity.RecentInteractionDateTime,
                RecentInteractionModuleName = isEnglish ? entity.RecentInteractionModuleNameE : entity.RecentInteractionModuleNameF,

                StayOrganizationID = entity.StayOrganizationID,
                StayOrganizationName = entity.StayOrganizationName,

                HousingType = entity.HousingTypeID,
                StayName = isEnglish ? entity.HousingTypeNameE : entity.HousingTypeNameF,

                VeteranStateID = entity.VeteranStateID,

                PercentageHousingHistoryIn30Days = entity.PercentageHousingHistoryIn30Days,
                GeoRegionTypeID = entity.GeoRegionTypeID,
                GeoRegionTypeName = isEnglish ? entity.GeoRegionNameE : entity.GeoRegionNameF,

                TriMorbidity = entity.TriMorbidity,
                DateClientCreated = entity.DateClientCreated
            };
        }

        #endregion
    }
}
