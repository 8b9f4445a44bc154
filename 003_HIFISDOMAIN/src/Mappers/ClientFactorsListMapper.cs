/*
 * Converts between Entity Framework entities and WCF data contracts for client contributing and
 * behavioural factors, watch concerns, life events with their legal, probation, bail and gang
 * sub-records, and risks of homelessness. Methods toward the contract build a new contract object,
 * pick the English or French type name from a navigation property according to the authentication,
 * and end with BaseTableMapper.ToWCF. Methods toward the entity either overwrite an entity the
 * caller passes in or build a new one, and end with BaseTableMapper.ToEF, which also receives the
 * authentication. The class holds no state. Calls read navigation properties, so the related
 * entities must be reachable when a method runs.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Holds only static methods. The many ToWCF and ToEF overloads are told apart by their
    /// parameter types, so the compiler picks the target contract or entity from the argument
    /// passed in.
    /// </summary>
    public class ClientFactorsListMapper
    {
        /* Factors */
        #region Factors
        public static ClientFactors ToWCF(HIFIS_Client_ContributingFactor EFClient, Authentication authentication)
        {
            // Maps a contributing factor and also works out whether the user may delete it, which
            // the other factor mappers do not do.
            ClientFactors WCFClient = new ClientFactors();

            WCFClient.ClientID = EFClient.ClientID;
            WCFClient.ClientFactorID = EFClient.ClientContributingFactorID;
            WCFClient.FactorTypeID = EFClient.ContributingTypeID;
            WCFClient.FactorName = BaseTableMapper.LanguagePicker(EFClient.HIFIS_ContributingFactorTypes.NameE, EFClient.HIFIS_ContributingFactorTypes.NameF, authentication);
            // DateStart is nullable on the entity and .Value throws when it is null, so every
            // contributing factor passed here must have a start date.
            WCFClient.DateStart = EFClient.DateStart.Value;
            WCFClient.DateEnd = EFClient.DateEnd;
            WCFClient.Comments = EFClient.Comments;

            // The factor is locked when the client has any service of type 38 whose cases list a
            // case factor of this same factor type. For example, if such a service has a case
            // holding FactorTypeID 5, a factor with ContributingTypeID 5 gets Deletable false and
            // one with type 6 gets true. The query walks services, cases and case factors through
            // navigation properties, so that chain must be loadable.
            if (EFClient.HIFIS_Clients.HIFIS_Client_Services.Any(cs=>
            cs.ClientID == EFClient.ClientID && 
            cs.HIFIS_Services.ServiceTypeID == 38 && 
            cs.HIFIS_Services.HIFIS_Cases.ToList().Any(cf=>
            cf.HIFIS_Cases_ClientFactors.Any(c=>c.FactorTypeID==EFClient.ContributingTypeID))
            ))
                WCFClient.Deletable = false;
            else
                WCFClient.Deletable = true;

            // Shared fields are copied by BaseTableMapper.ToWCF only after the type-specific
            // fields are set; every mapper in this class follows that order.
            BaseTableMapper.ToWCF(WCFClient, EFClient);

            return WCFClient;
        }
        
        public static ClientFactors ToWCF(HIFIS_Client_BehaviouralFactor EFClient, Authentication authentication)
        {
            // Unlike the contributing overload, this one also carries ProbabilityTypeID and does
            // not set Deletable, so that flag keeps whatever value a new ClientFactors starts
            // with.
            ClientFactors WCFClient = new ClientFactors();

            WCFClient.ClientID = EFClient.ClientID;
            WCFClient.ClientFactorID = EFClient.ClientBehaviouralFactorID;
            WCFClient.FactorTypeID = EFClient.BehavioralTypeID;
            WCFClient.FactorName = BaseTableMapper.LanguagePicker(EFClient.HIFIS_BehaviouralFactorTypes.NameE, EFClient.HIFIS_BehaviouralFactorTypes.NameF, authentication);
            WCFClient.DateStart = EFClient.DateStart.Value;
            WCFClient.DateEnd = EFClient.DateEnd;
            WCFClient.Comments = EFClient.Comments;
            WCFClient.ProbabilityTypeID = EFClient.ProbabilityTypeID;

            BaseTableMapper.ToWCF(WCFClient, EFClient);

            return WCFClient;
        }

        public static HIFIS_Client_ContributingFactor ToContributingFactor(ClientFactors WCFFactor,HIFIS_Client_ContributingFactor EFFactor, Authentication authentication)
        {
            // Overwrites every listed field of the caller's entity, including its key, with
            // contract values. The same instance is returned, so the caller can keep using either
            // reference.
            EFFactor.ClientContributingFactorID = WCFFactor.ClientFactorID;
            EFFactor.ClientID = WCFFactor.ClientID;
            EFFactor.ContributingTypeID = WCFFactor.FactorTypeID;
            EFFactor.DateStart = WCFFactor.DateStart;
            EFFactor.DateEnd = WCFFactor.DateEnd;
            EFFactor.Comments = WCFFactor.Comments;
            BaseTableMapper.ToEF(EFFactor, WCFFactor, authentication);
            return EFFactor;
        }

        public static HIFIS_Client_BehaviouralFactor ToBehaviouralFactor(ClientFactors WCFFactor, HIFIS_Client_BehaviouralFactor EFFactor, Authentication authentication)
        {
            // Same pattern as ToContributingFactor. The contract's generic FactorTypeID feeds
            // BehavioralTypeID, and ProbabilityTypeID is copied as well.
            EFFactor.ClientBehaviouralFactorID = WCFFactor.ClientFactorID;
            EFFactor.ClientID = WCFFactor.ClientID;
            EFFactor.BehavioralTypeID = WCFFactor.FactorTypeID;
            EFFactor.DateStart = WCFFactor.DateStart;
            EFFactor.DateEnd = WCFFactor.DateEnd;
            EFFactor.Comments = WCFFactor.Comments;
            EFFactor.ProbabilityTypeID = WCFFactor.ProbabilityTypeID;
            BaseTableMapper.ToEF(EFFactor, WCFFactor, authentication);
            return EFFactor;
        }

        public static ClientFactors ToWCFClientFactor(HIFIS_Client_ContributingFactor EFFactor, Authentication authentication)
        {
            // Gives the same result as the contributing ToWCF without the Deletable query, so it
            // avoids loading the client's services and cases. The name is chosen with isEnglish
            // directly rather than with LanguagePicker.
            ClientFactors WCFFactor = new ClientFactors();
            WCFFactor.ClientFactorID = EFFactor.ClientContributingFactorID;
            WCFFactor.ClientID = EFFactor.ClientID;
            WCFFactor.FactorTypeID = EFFactor.ContributingTypeID;
            WCFFactor.FactorName = BaseTableMapper.isEnglish(authentication)?EFFactor.HIFIS_ContributingFactorTypes.NameE:EFFactor.HIFIS_ContributingFactorTypes.NameF;
            WCFFactor.DateStart = EFFactor.DateStart.Value;
            WCFFactor.DateEnd = EFFactor.DateEnd;
            WCFFactor.Comments = EFFactor.Comments;
            BaseTableMapper.ToWCF(WCFFactor, EFFactor);
            return WCFFactor;
        }

        #endregion

        /* WatchConcerns */ 
        #region WatchConcerns

        public static ClientWatchConcerns ToWCF(HIFIS_Client_WatchConcerns EFClient, Authentication authentication)
        {
            ClientWatchConcerns WCFClient = new ClientWatchConcerns();

            WCFClient.ClientID = EFClient.ClientID;
            WCFClient.ClientWatchConcernID = EFClient.ClientWatchConcernID;
            WCFClient.WatchConcernTypeID = EFClient.WatchConcernTypeID;
            WCFClient.WatchConcernName = BaseTableMapper.LanguagePicker(EFClient.HIFIS_WatchConcernTypes.NameE, EFClient.HIFIS_WatchConcernTypes.NameF, authentication);
            WCFClient.ProbabilityTypeID = EFClient.ProbabilityTypeID;
            // DateStart is copied without .Value here, so watch concerns, unlike factors, tolerate
            // a missing start date on the entity side.
            WCFClient.DateStart = EFClient.DateStart;
            WCFClient.DateEnd = EFClient.DateEnd;
            WCFClient.Comments = EFClient.Comments;
            BaseTableMapper.ToWCF(WCFClient, EFClient);

            return WCFClient;
        }

        public static HIFIS_Client_WatchConcerns ToWatchConcern(ClientWatchConcerns WCFConcern, HIFIS_Client_WatchConcerns EFConcern, Authentication authentication)
        {
            // Overwrites the caller's entity in place, key included, and returns that same
            // instance.
            EFConcern.ClientID = WCFConcern.ClientID;
            EFConcern.ClientWatchConcernID = WCFConcern.ClientWatchConcernID;
            EFConcern.WatchConcernTypeID = WCFConcern.WatchConcernTypeID;
            EFConcern.ProbabilityTypeID = WCFConcern.ProbabilityTypeID;
            EFConcern.DateStart = WCFConcern.DateStart;
            EFConcern.DateEnd = WCFConcern.DateEnd;
            EFConcern.Comments = WCFConcern.Comments;
            BaseTableMapper.ToEF(EFConcern, WCFConcern, authentication);
            return EFConcern;
        }

        public static PeopleLifeEvents ToWCFLifeEvent(HIFIS_People_LifeEvents EFClient, Authentication authentication)
        {
            // A lighter life-event mapping: it fills only the base fields and leaves Legal,
            // Probation, Bail and Gang unset. The ToWCF overload below fills them in.
            PeopleLifeEvents WCFClient = new PeopleLifeEvents();

            WCFClient.PersonID = EFClient.PersonID;
            WCFClient.PeopleLifeEventID = EFClient.PeopleLifeEventID;
            WCFClient.LifeEventTypeID = EFClient.LifeEventTypeID;
            WCFClient.LifeEventName = BaseTableMapper.isEnglish(authentication) ? EFClient.HIFIS_LifeEventsTypes.NameE : EFClient.HIFIS_LifeEventsTypes.NameF;
            WCFClient.DateStart = EFClient.DateStart;
            WCFClient.DateEnd = EFClient.DateEnd;
            BaseTableMapper.ToWCF(WCFClient, EFClient);
            return WCFClient;
        }

        public static HIFIS_People_LifeEvents ToEF(PeopleLifeEvents WCFLifeEvent, HIFIS_People_LifeEvents EFLifeEvent, Authentication authentication)
        {
            // The key is copied only onto an entity that already has one. A fresh entity with ID 0
            // keeps 0 whatever the contract carries. For example, entity 0 with contract 17 stays
            // 0, while entity 12 with contract 17 becomes 17.
            if(EFLifeEvent.PeopleLifeEventID!=0) 
                EFLifeEvent.PeopleLifeEventID = WCFLifeEvent.PeopleLifeEventID;
            EFLifeEvent.PersonID = WCFLifeEvent.PersonID;
            EFLifeEvent.LifeEventTypeID = WCFLifeEvent.LifeEventTypeID;
            EFLifeEvent.DateStart = WCFLifeEvent.DateStart;
            EFLifeEvent.DateEnd = WCFLifeEvent.DateEnd;
            BaseTableMapper.ToEF(EFLifeEvent, WCFLifeEvent, authentication);

            return EFLifeEvent;
        }

        public static PeopleLifeEvents ToWCF(HIFIS_People_LifeEvents pEF, Authentication authentication)
        {
            // Full life-event mapping: it also attaches at most one record from each of the four
            // sub-event collections.
            PeopleLifeEvents life = new PeopleLifeEvents();
            life.PeopleLifeEventID = pEF.PeopleLifeEventID;
            life.PersonID = pEF.PersonID;
            life.LifeEventTypeID = pEF.LifeEventTypeID;
            life.LifeEventName = BaseTableMapper.isEnglish(authentication) ? pEF.HIFIS_LifeEventsTypes.NameE : pEF.HIFIS_LifeEventsTypes.NameF;

            life.DateStart = pEF.DateStart;
            life.DateEnd = pEF.DateEnd;

            // FirstOrDefault only tests whether the collection is non-empty. Last then picks the
            // final element in the collection's enumeration order. With two legal events, the
            // second one enumerated is mapped and the first is dropped. An empty collection gives
            // null.
            if (pEF.HIFIS_LegalEvents.FirstOrDefault() != null)
            {
                // Overload resolution sends HIFIS_LegalEvents to the legal-event ToWCF below.
                life.Legal = ToWCF(pEF.HIFIS_LegalEvents.Last(), authentication);
            }
            else
            {
                life.Legal = null;
            }

            if (pEF.HIFIS_ProbationEvents.FirstOrDefault() != null)
            {
                life.Probation = ToWCF(pEF.HIFIS_ProbationEvents.Last(), authentication);
            }
            else
            {
                life.Probation = null;
            }

            if (pEF.HIFIS_BailEvents.FirstOrDefault() != null)
            {
                life.Bail = ToWCF(pEF.HIFIS_BailEvents.Last(), authentication);
            }
            else
            {
                life.Bail = null;
            }

            if (pEF.HIFIS_GangAffiliation.FirstOrDefault() != null)
            {
                life.Gang = ToWCF(pEF.HIFIS_GangAffiliation.Last(), authentication);
            }
            else
            {
                life.Gang = null;
            }
            BaseTableMapper.ToWCF(life, pEF);
            return life;
        }

        public static ClientLegalEvents ToWCF(HIFIS_LegalEvents pEF, Authentication authentication)
        {
            ClientLegalEvents legal = new ClientLegalEvents();
            legal.LegalEventID = pEF.LegalEventID;
            // ClientLegalEventID takes the parent life event's key, not the legal record's own
            // key, which goes into LegalEventID. The display name comes from the parent's
            // life-event type.
            legal.ClientLegalEventID = pEF.PeopleLifeEventID;
            legal.ClientLegalEventName = BaseTableMapper.isEnglish(authentication) ? pEF.HIFIS_People_LifeEvents.HIFIS_LifeEventsTypes.NameE : pEF.HIFIS_People_LifeEvents.HIFIS_LifeEventsTypes.NameF;
            legal.Charge = pEF.Charge;
            legal.ChargeNumber = pEF.ChargeNumber;
            legal.ChargeType = pEF.ChargeType;
            legal.DateOffence = pEF.DateOffence;
            legal.DateCharge = pEF.DateCharge;
            // YN fields go through BaseTableMapper.YNBoolean. The legal and gang ToEF methods use
            // the same helper for the reverse direction.
            legal.PardonedYN = BaseTableMapper.YNBoolean(pEF.PardonedYN);
            legal.ConvictedYN = BaseTableMapper.YNBoolean(pEF.ConvictedYN);
            legal.Comments = pEF.Comments;
            BaseTableMapper.ToWCF(legal, pEF);
            return legal;
        }

        public static ClientProbationEvents ToWCF(HIFIS_ProbationEvents pEF, Authentication authentication)
        {
            ClientProbationEvents probation = new ClientProbationEvents();
            probation.ProbationEventID = pEF.ProbationEventID;
            // Like the legal mapping, this links back through the parent PeopleLifeEventID and
            // takes its name from the parent's type.
            probation.ClientProbationEventID = pEF.PeopleLifeEventID;
            probation.ClientProbationEventName = BaseTableMapper.isEnglish(authentication) ? pEF.HIFIS_People_LifeEvents.HIFIS_LifeEventsTypes.NameE : pEF.HIFIS_People_LifeEvents.HIFIS_LifeEventsTypes.NameF;
            probation.ProbationOfficerID = pEF.ProbationOfficerID;
            // Builds the officer display name as LastName, comma, space, FirstName, so the
            // HIFIS_People navigation must be loadable.
            probation.ProbationOfficerName = pEF.HIFIS_People.LastName + ", " + pEF.HIFIS_People.FirstName;
            probation.Comments = pEF.Comments;
            BaseTableMapper.ToWCF(probation, pEF);
            return probation;
        }

        public static ClientBailEvents ToWCF(HIFIS_BailEvents pEF, Authentication authentication)
        {
            // Carries neither a parent life-event key nor a name, unlike the legal and probation
            // mappings.
            ClientBailEvents bail = new ClientBailEvents();
            bail.BailEventID = pEF.BailEventID;
            bail.RiskTypeID = pEF.RiskTypeID;
            bail.Curfew = pEF.Curfew;
            bail.Comments = pEF.Comments;
            BaseTableMapper.ToWCF(bail, pEF);
            return bail;
        }

        public static ClientGangAffiliations ToWCF(HIFIS_GangAffiliation pEF, Authentication authentication)
        {
            ClientGangAffiliations gang = new ClientGangAffiliations();
            gang.GangAffiliationID = pEF.GangAffiliationID;
            gang.GangName = pEF.GangName;
            gang.DirectInvolvementYN = BaseTableMapper.YNBoolean(pEF.DirectInvolvementYN);
            gang.Comments = pEF.Comments;
            BaseTableMapper.ToWCF(gang, pEF);
            return gang;
        }

        public static HIFIS_LegalEvents ToEF(ClientLegalEvents WCF, Authentication authentication)
        {
            // Builds a new entity, keeping the contract's LegalEventID. The parent
            // PeopleLifeEventID is not set here.
            HIFIS_LegalEvents legal = new HIFIS_LegalEvents
            {
                LegalEventID = WCF.LegalEventID,
                Charge = WCF.Charge,
                ChargeNumber = WCF.ChargeNumber,
                ChargeType = WCF.ChargeType,
                DateOffence = WCF.DateOffence,
                DateCharge = WCF.DateCharge,
                PardonedYN = BaseTableMapper.YNBoolean(WCF.PardonedYN),
                ConvictedYN = BaseTableMapper.YNBoolean(WCF.ConvictedYN),
                Comments = WCF.Comments
            };
            BaseTableMapper.ToEF(legal, WCF, authentication);
            return legal;
        }

        public static HIFIS_LegalEvents ToEF(ClientLegalEvents WCF, Authentication authentication, HIFIS_LegalEvents ef)
        {
            // Update overload: it writes onto the caller's tracked entity and leaves LegalEventID
            // and the parent link as they are.
            HIFIS_LegalEvents legal = ef;
            legal.Charge = WCF.Charge;
            legal.ChargeNumber = WCF.ChargeNumber;
            legal.ChargeType = WCF.ChargeType;
            legal.DateOffence = WCF.DateOffence;
            legal.DateCharge = WCF.DateCharge;
            legal.PardonedYN = BaseTableMapper.YNBoolean(WCF.PardonedYN);
            legal.ConvictedYN = BaseTableMapper.YNBoolean(WCF.ConvictedYN);
            legal.Comments = WCF.Comments;
            BaseTableMapper.ToEF(legal, WCF, authentication);
            return legal;
        }


        public static HIFIS_ProbationEvents ToEF(ClientProbationEvents WCF, Authentication authentication)
        {
            HIFIS_ProbationEvents probation = new HIFIS_ProbationEvents
            {
                ProbationEventID = WCF.ProbationEventID,
                Comments = WCF.Comments
            };
            // An officer ID of 0 means the officer is new. WCF.NewPerson must then be non-null,
            // and a person record is built from it instead of referencing an existing one.
            if (WCF.ProbationOfficerID == 0)
            {
                // The new person is marked active with "Y" and gets one role of type 4 that starts
                // at the current local time.
                HIFIS_People person = new HIFIS_People
                {
                    FirstName = WCF.NewPerson.FirstName,
                    LastName = WCF.NewPerson.LastName,
                    GenderTypeID = WCF.NewPerson.GenderTypeID,
                    ActiveYN = "Y"
                };
                HIFIS_People_PeopleRoles role = new HIFIS_People_PeopleRoles
                {
                    PeopleRoleTypeID = 4,
                    DateStart = System.DateTime.Now
                };
                person.HIFIS_People_PeopleRoles.Add(role);
                // Attaching through the navigation property leaves ProbationOfficerID unset in
                // this branch. Entity Framework inserts the person and role along with the
                // probation record when the graph is saved.
                probation.HIFIS_People = person;
            }
            else
            {
                // For an existing officer, only the foreign key is set and no person is created.
                probation.ProbationOfficerID = WCF.ProbationOfficerID;
            }
            BaseTableMapper.ToEF(probation, WCF, authentication);
            return probation;
        }

        public static HIFIS_ProbationEvents ToEF(ClientProbationEvents WCF, Authentication authentication, HIFIS_ProbationEvents ef)
        {
            // Update overload: it keeps the entity's ProbationEventID and applies the same
            // new-or-existing officer rule as the creating overload.
            ef.Comments = WCF.Comments;
            if (WCF.ProbationOfficerID == 0)
            {
                // The new person is built exactly as in the creating overload: active, with one
                // role of type 4 starting now.
                HIFIS_People person = new HIFIS_People
                {
                    FirstName = WCF.NewPerson.FirstName,
                    LastName = WCF.NewPerson.LastName,
                    GenderTypeID = WCF.NewPerson.GenderTypeID,
                    ActiveYN = "Y"
                };
                HIFIS_People_PeopleRoles role = new HIFIS_People_PeopleRoles
                {
                    PeopleRoleTypeID = 4,
                    DateStart = System.DateTime.Now
                };
                person.HIFIS_People_PeopleRoles.Add(role);
                ef.HIFIS_People = person;
            }
            else
            {
                // Only the foreign key changes here. A previously attached HIFIS_People object on
                // ef is not cleared.
                ef.ProbationOfficerID = WCF.ProbationOfficerID;
            }
            BaseTableMapper.ToEF(ef, WCF, authentication);
            return ef;
        }

        public static HIFIS_BailEvents ToEF(ClientBailEvents WCF, Authentication authentication)
        {
            // Builds a new entity only; there is no overload that updates an existing bail entity.
            // The parent link is left to the caller.
            HIFIS_BailEvents bail = new HIFIS_BailEvents
            {
                BailEventID = WCF.BailEventID,
                RiskTypeID = WCF.RiskTypeID,
                Curfew = WCF.Curfew,
                Comments = WCF.Comments
            };
            BaseTableMapper.ToEF(bail, WCF, authentication);
            return bail;
        }

        public static HIFIS_GangAffiliation ToEF(ClientGangAffiliations WCF, Authentication authentication)
        {
            // Builds a new entity only. DirectInvolvementYN goes back through YNBoolean, mirroring
            // the ToWCF gang mapping.
            HIFIS_GangAffiliation gang = new HIFIS_GangAffiliation
            {
                GangAffiliationID = WCF.GangAffiliationID,
                GangName = WCF.GangName,
                DirectInvolvementYN = BaseTableMapper.YNBoolean(WCF.DirectInvolvementYN),
                Comments = WCF.Comments,
            };
            BaseTableMapper.ToEF(gang, WCF, authentication);
            return gang;
        }


        #endregion

        /* Risks */
        #region Risks

        public static ClientRisks ToWCFRisk(HIFIS_RisksOfHomelessness EFClient, Authentication authentication)
        {
            // DateOfChange.Value throws when the date is null. The case-worker name needs the
            // HIFIS_People navigation, formatted as LastName, comma, space, FirstName.
            ClientRisks WCFClient = new ClientRisks();

            WCFClient.ClientID = EFClient.ClientID;
            WCFClient.RiskOfHomelessnessID = EFClient.RiskOfHomelessnessID;
            WCFClient.AtRiskStatusTypeID = EFClient.AtRiskStatusTypeID;
            WCFClient.RiskName = BaseTableMapper.isEnglish(authentication) ? EFClient.HIFIS_AtRiskstatusTypes.NameE : EFClient.HIFIS_AtRiskstatusTypes.NameF;
            WCFClient.CaseWorkerID = EFClient.CaseWorkerID;
            WCFClient.DateOfChange = EFClient.DateOfChange.Value;
            WCFClient.CaseWorkerName = EFClient.HIFIS_People.LastName + ", " + EFClient.HIFIS_People.FirstName;
            BaseTableMapper.ToWCF(WCFClient, EFClient);

            return WCFClient;
        }

        public static HIFIS_RisksOfHomelessness ToEFClientRiskFactor(ClientRisks WCFFactor, HIFIS_RisksOfHomelessness EFFactor, Authentication authentication)
        {
            // Overwrites the caller's entity in place, including its key, and returns the same
            // instance.
            EFFactor.RiskOfHomelessnessID = WCFFactor.RiskOfHomelessnessID;
            EFFactor.ClientID = WCFFactor.ClientID;
            EFFactor.AtRiskStatusTypeID = WCFFactor.AtRiskStatusTypeID;
            EFFactor.CaseWorkerID = WCFFactor.CaseWorkerID;
            EFFactor.DateOfChange = WCFFactor.DateOfChange;
            BaseTableMapper.ToEF(EFFactor, WCFFactor, authentication);
            return EFFactor;
        }

        public static ClientRisks ToWCFClientRiskFactor(HIFIS_RisksOfHomelessness EFFactor, Authentication authentication)
        {
            // Same as ToWCFRisk except that CaseWorkerName is left unset, so HIFIS_People is never
            // read.
            ClientRisks WCFFactor = new ClientRisks();
            WCFFactor.RiskOfHomelessnessID = EFFactor.RiskOfHomelessnessID;
            WCFFactor.ClientID = EFFactor.ClientID;
            WCFFactor.AtRiskStatusTypeID = EFFactor.AtRiskStatusTypeID;
            WCFFactor.RiskName = BaseTableMapper.isEnglish(authentication) ? EFFactor.HIFIS_AtRiskstatusTypes.NameE : EFFactor.HIFIS_AtRiskstatusTypes.NameF;
            WCFFactor.CaseWorkerID = EFFactor.CaseWorkerID;
            WCFFactor.DateOfChange = EFFactor.DateOfChange.Value;
            BaseTableMapper.ToWCF(WCFFactor, EFFactor);
            return WCFFactor;
        }

        #endregion
    }
}
