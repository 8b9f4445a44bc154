/*
 * Merges one client into another. After validation and two conflict checks, rows in many tables
 * that point at the From client or its person are repointed to the To client and person through
 * repository fields over a shared UnitOfWork. The two client records and the two person records
 * are then reconciled field by field. When both sides hold a value, the dates of the newest
 * history rows decide which value wins, and the clients' LastUpdatedDate is used when history is
 * missing. Each losing value is written into one new merge comment on the To client, and the From
 * client and person are removed. Everything is saved with a single SaveChanges call, and
 * exceptions become messages on the returned result.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;

using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

#endregion

namespace HIFIS.DOMAIN.BusinessRules {
    internal partial class SupportBusinessRules : BaseBusinessRules {
        
        #region Merge

		/// <summary>
		/// Takes, in clients, the ID of the client to keep (ToClientID) and the ID of the client to
		/// absorb (FromClientID), and returns a WCFValidationResult. The method also writes to
		/// clients as it runs: it stores both person IDs and both display names on it, and passes
		/// it to every Helper.MergeMapper call, so callers get it back changed. On a book-in or
		/// active family conflict nothing is moved, and the method returns a Custom result with one
		/// message. Exceptions inside the work are reported through the result and are not thrown.
		/// </summary>
		internal WCFValidationResult Merge(MergeClients clients, Authentication authentication) {
        // Created with false and passed by ref to the validator and to the error formatter, and
        // either may change it. The two conflict branches set its code and add their message
        // directly.
        WCFValidationResult result = new WCFValidationResult(false);

        // TryValidate checks the MergeClients contract and writes any problems into result. When
        // it fails, the whole body is skipped, and result is returned with whatever the validator
        // put in it.
        if (DataObjectValidator.TryValidate(clients, ref result)) {
            try {

                // Both conflict checks run before any data is read or changed, so an early return
                // leaves both clients as they were. Book-in conflicts are tested first, so when
                // both kinds exist only the BookInConflict message is returned.
                if (GetBookinConflicts(clients.ToClientID, clients.FromClientID, authentication)) {
                    result.ValidationResultCode = ValidationResultCode.Custom;
                    result.ValidationMessages.Add(Labels.BookInConflict);
                    return result;
                }
                // Reached only when there is no book-in conflict. An active family conflict stops
                // the merge the same way, with the Custom code and the ActiveFamilyConflict label.
                if (GetFamilyConflicts(clients.ToClientID, clients.FromClientID, authentication)) {
                    result.ValidationResultCode = ValidationResultCode.Custom;
                    result.ValidationMessages.Add(Labels.ActiveFamilyConflict);
                    return result;
                }

                // Lazy loading on the shared UnitOfWork is switched off before anything is read.
                // It is set back to true only after SaveChanges, just before the client state
                // helpers run.
                UnitOfWork.SetLazyLoad(false);
                // Finds each side's person through the first client row attached to that person;
                // SingleOrDefault throws if more than one person matches. FoldPerson is the person
                // behind FromClientID and is deleted at the end. person is the one behind
                // ToClientID and survives.
                HIFIS_People FoldPerson = drPeople.Get().Where(l => l.HIFIS_Clients.FirstOrDefault().ClientID == clients.FromClientID).SingleOrDefault();
                HIFIS_People person = drPeople.Get().Where(l => l.HIFIS_Clients.FirstOrDefault().ClientID == clients.ToClientID).SingleOrDefault();
                // Both person IDs are stored on clients before any row is moved. clients is handed
                // to every MergeMapper call, and many steps below compare against FromPersonID and
                // write ToPersonID.
                clients.FromPersonID = FoldPerson.PersonID;
                clients.ToPersonID = person.PersonID;

                #region Move referenced data to the toid from the fromId

                
                // Most blocks below follow one pattern: read every row whose ClientID is
                // FromClientID into a list, build a replacement with Helper.MergeMapper(row,
                // clients), and call Update(old, new) on the same repository. ToList reads the
                // rows first, so the loop iterates a finished list while Update is called on the
                // same repository.
                List<HIFIS_ClientHistoryChanges> hSChanges = drClientHistorychanges.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var hSChange in hSChanges) {
                    HIFIS_ClientHistoryChanges hSChangeNew = Helper.MergeMapper(hSChange, clients);
                    drClientHistorychanges.Update(hSChange, hSChangeNew);
                }

                // Waiting list entries use the same read, map and Update pattern. When the From
                // client has no rows in a table, the list is empty, the loop does nothing, and the
                // only cost is the one query.
                List<HIFIS_ClientWaitingLists> wLists = drClientWaitingLists.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var wList in wLists) {
                    HIFIS_ClientWaitingLists wListNew = Helper.MergeMapper(wList, clients);
                    drClientWaitingLists.Update(wList, wListNew);
                }

                // Liabilities and assets rows are moved without any duplicate check, so rows the
                // To client already has are left alongside the moved ones.
                List<HIFIS_LiabilitiesOrAssests> las = drLA.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var la in las) {
                    HIFIS_LiabilitiesOrAssests laNew = Helper.MergeMapper(la, clients);
                    drLA.Update(la, laNew);
                }

                // Client house links are selected by ClientID and handed to MergeMapper like the
                // blocks above.
                List<HIFIS_Clients_Houses> houses = drClientHouses.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var house in houses) {
                    HIFIS_Clients_Houses housesNew = Helper.MergeMapper(house, clients);
                    drClientHouses.Update(house, housesNew);
                }

                // Income rows are moved with the same pattern. No totals or amounts are
                // recalculated here.
                List<HIFIS_ClientIncomes> incomes = drClientIncomes.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var income in incomes) {
                    HIFIS_ClientIncomes incomesNew = Helper.MergeMapper(income, clients);
                    drClientIncomes.Update(income, incomesNew);
                }

                // The From client's existing comments are handled here, before the merge comment
                // is created further down. That new comment is added with drComments.Add near the
                // end, not through this loop.
                List<HIFIS_Comments> comments = drComments.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (HIFIS_Comments hComment in comments) {
                    HIFIS_Comments commentsNew = Helper.MergeMapper(hComment, clients);
                    drComments.Update(hComment, commentsNew);
                }

                // Contributing factors, and the education and behavioural factor blocks after it,
                // have no special cases. Each From row is mapped and updated one by one.
                List<HIFIS_Client_ContributingFactor> cfs = drClientContributingFactors.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var cf in cfs) {
                    HIFIS_Client_ContributingFactor cfNew = Helper.MergeMapper(cf, clients);
                    drClientContributingFactors.Update(cf, cfNew);
                }

                List<HIFIS_ClientEducationLevels> educations = drClientEducation.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var education in educations) {
                    HIFIS_ClientEducationLevels educationNew = Helper.MergeMapper(education, clients);
                    drClientEducation.Update(education, educationNew);
                }

                List<HIFIS_Client_BehaviouralFactor> bfs = drClientBehaviour.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var bf in bfs) {
                    HIFIS_Client_BehaviouralFactor bfNew = Helper.MergeMapper(bf, clients);
                    drClientBehaviour.Update(bf, bfNew);
                }

                // Watch concerns are moved like the other client tables. There is no check against
                // concerns the To client already has.
                List<HIFIS_Client_WatchConcerns> wcs = drClientWatchConcerns.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var wc in wcs) {
                    HIFIS_Client_WatchConcerns wcNew = Helper.MergeMapper(wc, clients);
                    drClientWatchConcerns.Update(wc, wcNew);
                }

                List<HIFIS_Chores> chores = drChores.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var chore in chores) {
                    HIFIS_Chores choreNew = Helper.MergeMapper(chore, clients);
                    drChores.Update(chore, choreNew);
                }

                // Client services are selected by ClientID and mapped through MergeMapper in the
                // same way.
                List<HIFIS_Client_Services> cdss = drClientServices.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var cds in cdss) {
                    HIFIS_Client_Services cdsNew = Helper.MergeMapper(cds, clients);
                    drClientServices.Update(cds, cdsNew);
                }

                // Questionnaire rows are moved with the same read, map and Update loop.
                List<HIFIS_ClientQuestionnaires> cqs = drClientQuestionnaires.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var cqe in cqs) {
                    HIFIS_ClientQuestionnaires cqeNew = Helper.MergeMapper(cqe, clients);
                    drClientQuestionnaires.Update(cqe, cqeNew);
                }

                List<HIFIS_ClientExpenses> expenses = drClientExpenses.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var expense in expenses) {
                    HIFIS_ClientExpenses expenseNew = Helper.MergeMapper(expense, clients);
                    drClientExpenses.Update(expense, expenseNew);
                }

                // Distinguishing features use the standard pattern, keyed on FromClientID.
                List<HIFIS_Client_DistinguishingFeatures> distFeatures = drClientDistinguishingFeatures.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var disFeature in distFeatures) {
                    HIFIS_Client_DistinguishingFeatures dfNew = Helper.MergeMapper(disFeature, clients);
                    drClientDistinguishingFeatures.Update(disFeature, dfNew);
                }

                List<HIFIS_IndianStatus> iss = drIndianStatus.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                // Indian status is the first table that is not simply moved. For each From row,
                // the code checks whether any row already exists for ToClientID. If one does, the
                // From row is removed instead of moved; only when the To client has none is the
                // row mapped across.
                foreach (var @is in iss) {

                    // The check runs again for each From row inside the loop. Example: To has one
                    // status row and From has two; both From rows take the Any() branch and are
                    // removed, and the To row is left.
                    if (drIndianStatus.Get().Where(l => l.ClientID == clients.ToClientID).Any()) {
                        drIndianStatus.Remove(@is);
                    
                    } else {
                    
                        HIFIS_IndianStatus isNew = Helper.MergeMapper(@is, clients);
                        drIndianStatus.Update(@is, isNew);
                    }
                }

                // Army service periods and the health issue block after it are moved with no
                // special handling.
                List<HIFIS_ArmyServicePeriods> asps = drArmyServicePeriods.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var asp in asps) {
                    HIFIS_ArmyServicePeriods aspNew = Helper.MergeMapper(asp, clients);
                    drArmyServicePeriods.Update(asp, aspNew);
                }

                List<HIFIS_HealthIssues> his = drHealthIssues.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (HIFIS_HealthIssues hi in his) {
                    HIFIS_HealthIssues hiNew = Helper.MergeMapper(hi, clients);
                    drHealthIssues.Update(hi, hiNew);
                }

                // Medication rows are moved, and the prescriber is also checked. It is repointed
                // only when the prescriber was the From person, which is why FromPersonID had to
                // be resolved first.
                List<HIFIS_Medications> medications = drMedications.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var medication in medications) {
                    HIFIS_Medications meNew = Helper.MergeMapper(medication, clients);
                    // Example: a PrescriberID equal to FromPersonID becomes ToPersonID; any other
                    // PrescriberID is kept as MergeMapper left it.
                    if (meNew.PrescriberID == clients.FromPersonID) {
                        meNew.PrescriberID = clients.ToPersonID;
                    }
                    drMedications.Update(medication, meNew);
                }

                // Bulletin links, contact event types, attestations and diets below are selected
                // by ClientID and moved with MergeMapper.
                List<HIFIS_Bulletins_Clients> bulletins = drClientBulletins.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var bulletin in bulletins) {
                    HIFIS_Bulletins_Clients bulletinsNew = Helper.MergeMapper(bulletin, clients);
                    drClientBulletins.Update(bulletin, bulletinsNew);
                }

                List<HIFIS_Client_ContactEventTypes> ceTypes = drClientContactEvent.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var ceType in ceTypes) {
                    HIFIS_Client_ContactEventTypes ceTypesNew = Helper.MergeMapper(ceType, clients);
                    drClientContactEvent.Update(ceType, ceTypesNew);
                }

                List<HIFIS_Client_Attestation> attestations = drClientAttestation.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var attestation in attestations) {
                    HIFIS_Client_Attestation attestationNew = Helper.MergeMapper(attestation, clients);
                    drClientAttestation.Update(attestation, attestationNew);
                }

                List<HIFIS_ClientDiets> diets = drClientDiets.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var diet in diets) {
                    HIFIS_ClientDiets dietsNew = Helper.MergeMapper(diet, clients);
                    drClientDiets.Update(diet, dietsNew);
                }

                List<HIFIS_Appointments> appointments = drAppointments.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var appointment in appointments) {
                    // Appointments are copied with an AutoMapper self-map instead of MergeMapper,
                    // and their two IDs are then set by hand.
                    Mapper.CreateMap<HIFIS_Appointments, HIFIS_Appointments>();
                    HIFIS_Appointments appointmentsNew = Mapper.Map<HIFIS_Appointments>(appointment);
                    
                    // PersonID is read from the original row, which holds the same value the copy
                    // was just mapped from. A PersonID equal to FromPersonID becomes ToPersonID;
                    // any other PersonID stays as it is.
                    var temp = appointment.PersonID;
                    if (temp == clients.FromPersonID) {
                        appointmentsNew.PersonID = clients.ToPersonID;
                    }

                    // ClientID is always replaced, whatever the PersonID test decided.
                    appointmentsNew.ClientID = clients.ToClientID;

                    drAppointments.Update(appointment, appointmentsNew);
                }

                // Barred periods are moved as they are; no overlap with the To client's barred
                // periods is checked.
                List<HIFIS_Client_Barred_Periods> bps = drClientBarred.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (HIFIS_Client_Barred_Periods bp in bps) {
                    HIFIS_Client_Barred_Periods bpNew = Helper.MergeMapper(bp, clients);
                    drClientBarred.Update(bp, bpNew);
                }

                // Client turnaway links and risk rows below use the standard ClientID pattern.
                List<HIFIS_Clients_Turnaways> ctas = drClientTurnaways.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var cta in ctas) {
                    HIFIS_Clients_Turnaways ctasNew = Helper.MergeMapper(cta, clients);
                    drClientTurnaways.Update(cta, ctasNew);
                }

                List<HIFIS_RisksOfHomelessness> rohs = drRisk.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var roh in rohs) {
                    HIFIS_RisksOfHomelessness rohNew = Helper.MergeMapper(roh, clients);
                    drRisk.Update(roh, rohNew);
                }

                // Turnaways are matched on PrimaryClientID, not ClientID, and only that column is
                // rewritten, on a self-mapped copy.
                List<HIFIS_Turnaways> tas = drTurnaways.Get().Where(l => l.PrimaryClientID == clients.FromClientID).ToList();
                foreach (var ta in tas) {
                    Mapper.CreateMap<HIFIS_Turnaways, HIFIS_Turnaways>();
                    HIFIS_Turnaways taNew = Mapper.Map<HIFIS_Turnaways>(ta);
                    taNew.PrimaryClientID = clients.ToClientID;
                    drTurnaways.Update(ta, taNew);
                }

                // Client house placement links are moved by ClientID with MergeMapper.
                List<HIFIS_Clients_HousePlacements> chps = drClientHousePlacements.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var chp in chps) {
                    HIFIS_Clients_HousePlacements chpNew = Helper.MergeMapper(chp, clients);
                    drClientHousePlacements.Update(chp, chpNew);
                }

                // House placements are also matched on PrimaryClientID.
                List<HIFIS_HousePlacements> hps = drHousePlacements.Get().Where(l => l.PrimaryClientID == clients.FromClientID).ToList();
                foreach (var hp in hps) {
                    HIFIS_HousePlacements hpNew = Helper.MergeMapper(hp, clients);
                    // After MergeMapper builds the copy, PrimaryClientID is set to ToClientID
                    // explicitly, so the copy carries the new primary client whatever the mapper
                    // did with that column.
                    hpNew.PrimaryClientID = clients.ToClientID;
                    drHousePlacements.Update(hp, hpNew);
                }

                // Audit rows are picked up when either the client ID or the person ID matches the
                // From side. Both IDs are then overwritten. Example: a row with ClientID equal to
                // FromClientID and some other PersonID ends up with ToClientID and ToPersonID.
                List<HIFIS_AuditLog> als = drAuditLogs.Get().Where(c => c.ClientID == clients.FromClientID || c.PersonID == clients.FromPersonID).ToList();
                foreach (var al in als) {
                    Mapper.CreateMap<HIFIS_AuditLog, HIFIS_AuditLog>();
                    HIFIS_AuditLog alNew = Mapper.Map<HIFIS_AuditLog>(al);
                    alNew.ClientID = clients.ToClientID;
                    alNew.PersonID = clients.ToPersonID;
                    drAuditLogs.Update(al, alNew);
                }

                // From here on, several tables are keyed by person rather than by client, so their
                // rows are selected by FromPersonID.
                List<HIFIS_People_LifeEvents> lEvents = drPeopleLifeEvents.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var lEvent in lEvents) {
                    HIFIS_People_LifeEvents lEventNew = Helper.MergeMapper(lEvent, clients);
                    drPeopleLifeEvents.Update(lEvent, lEventNew);
                }

                // Documents are selected by PersonID and handed to MergeMapper.
                List<HIFIS_Documents> docs = drDocuments.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var doc in docs) {
                    HIFIS_Documents docNew = Helper.MergeMapper(doc, clients);
                    drDocuments.Update(doc, docNew);
                }

                List<HIFIS_People_Languages> languageSs = drPeopleLangs.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var language in languageSs) {
                    // People languages use a self-map and set both ClientID and PersonID to the To
                    // values directly, without MergeMapper.
                    Mapper.CreateMap<HIFIS_People_Languages, HIFIS_People_Languages>();
                    HIFIS_People_Languages languageSNew = Mapper.Map<HIFIS_People_Languages>(language);
                    languageSNew.ClientID = clients.ToClientID;
                    languageSNew.PersonID = clients.ToPersonID;
                    drPeopleLangs.Update(language, languageSNew);
                }

                // Consent rows are keyed by client again and use MergeMapper.
                List<HIFIS_Consent> conss = drConsent.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var cons in conss) {
                    HIFIS_Consent consNew = Helper.MergeMapper(cons, clients);
                    drConsent.Update(cons, consNew);
                }

                // Digital contacts are keyed by person.
                List<HIFIS_DigitalContacts> dcs = drDigitalContacts.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var dc in dcs) {
                    HIFIS_DigitalContacts dcNew = Helper.MergeMapper(dc, clients);
                    drDigitalContacts.Update(dc, dcNew);
                }

                List<HIFIS_People_PeopleRoles> prs = drPeopleRoles.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var pr in prs) {
                    // Roles are de-duplicated by role type. If the To person already has a role
                    // with the same PeopleRoleTypeID, the From row is removed; otherwise it is
                    // moved. Example: From has types 2 and 4 and To has type 2, so the From type 2
                    // row is removed and the type 4 row is moved.
                    if (drPeopleRoles.Get().Where(r => r.PeopleRoleTypeID == pr.PeopleRoleTypeID && r.PersonID == clients.ToPersonID).Any()) {
                        drPeopleRoles.Remove(pr);
                    } else {
                        HIFIS_People_PeopleRoles prNew = Helper.MergeMapper(pr, clients);
                        drPeopleRoles.Update(pr, prNew);
                    }
                }

                // Group activity attendance is matched by client, and the next block's group
                // activity contacts by person.
                List<HIFIS_GroupActivities_Clients> gaClients = drGroupActivitiesClients.Get().Where(l => l.ClientID == clients.FromClientID).ToList();
                foreach (var gaClient in gaClients) {
                    HIFIS_GroupActivities_Clients gaClientNew = Helper.MergeMapper(gaClient, clients);
                    drGroupActivitiesClients.Update(gaClient, gaClientNew);
                }

                List<HIFIS_GroupActivities_Contacts> gaContacts = drGroupActivitiesContacts.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var gaContact in gaContacts) {
                    HIFIS_GroupActivities_Contacts gaContactNew = Helper.MergeMapper(gaContact, clients);
                    drGroupActivitiesContacts.Update(gaContact, gaContactNew);
                }
                
                // Groups headed by the From person are handled before individual memberships, so
                // whether a group is reassigned or folded into another is decided first.
                List<HIFIS_Groups> groups = drGroups.Get().Where(g => g.GroupHeadPersonID == clients.FromPersonID).ToList();

                //group head conversion.
                foreach (var g in groups) {
                    //Family group types are person based and need to be merged.
                    if (g.GroupTypeID == 5) {
                        // For group type 5, the code looks for a type 5 group already headed by
                        // the To person. If there are several, FirstOrDefault takes the first.
                        var groupToUse = drGroups.Get().Where(gr => gr.GroupHeadPersonID == clients.ToPersonID && gr.GroupTypeID == 5).FirstOrDefault();
                        //If the group doesn't exsist merge the id's normally
                        if (groupToUse == null) {
                            // When there is no such group, the From group is kept and both of its
                            // head fields, client and person, are switched to the To side.
                            Mapper.CreateMap<HIFIS_Groups, HIFIS_Groups>();
                            HIFIS_Groups gNew = Mapper.Map<HIFIS_Groups>(g);
                            gNew.GroupHeadClientID = clients.ToClientID;
                            gNew.GroupHeadPersonID = clients.ToPersonID;
                            drGroups.Update(g, gNew);
                        } else {
                            //If Group exsits move all the records and delete the old.
                            //Grab group links to move to the group we're keeping
                            List<HIFIS_People_Groups> gps = drPeopleGroups.Get().Where(pg => pg.GroupID == g.GroupID).ToList();
                            // When such a group exists, every membership row of the From group
                            // gets groupToUse's GroupID. The emptied From group is then removed.
                            foreach (var pg in gps) {
                                Mapper.CreateMap<HIFIS_People_Groups, HIFIS_People_Groups>();
                                HIFIS_People_Groups gp = Mapper.Map<HIFIS_People_Groups>(pg);
                                gp.GroupID = groupToUse.GroupID;
                                drPeopleGroups.Update(pg, gp);
                            }
                            drGroups.Remove(g);
                        }
                    } else {
                        //If not a family group type just move the record.
                        Mapper.CreateMap<HIFIS_Groups, HIFIS_Groups>();
                        HIFIS_Groups gNew = Mapper.Map<HIFIS_Groups>(g);
                        gNew.GroupHeadClientID = clients.ToClientID;
                        gNew.GroupHeadPersonID = clients.ToPersonID;
                        drGroups.Update(g, gNew);
                    }
                }
                //Group record conversion
                List<HIFIS_People_Groups> pgroups = drPeopleGroups.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                // Memberships of the From person are resolved after all group heads have been
                // handled.
                foreach (var pg in pgroups) {

                    // If the To person already belongs to the same group, the From membership is
                    // dropped instead of duplicated.
                    if (drPeopleGroups.Get().Where(g => g.GroupID == pg.GroupID && g.PersonID == clients.ToPersonID).Any()) {
                        // When the dropped membership was the head one, the To person's existing
                        // membership is promoted first: GroupHeadYN becomes Y and GroupRoleTypeID
                        // becomes 2. Example: both are in a group and From is its head; To's row
                        // becomes the head row, and From's row is removed.
                        if (pg.GroupHeadYN == "Y") {
                            Mapper.CreateMap<HIFIS_People_Groups, HIFIS_People_Groups>();
                            HIFIS_People_Groups temp = drPeopleGroups.Get().Where(g => g.GroupID == pg.GroupID && g.PersonID == clients.ToPersonID).FirstOrDefault();
                            HIFIS_People_Groups tempF = Mapper.Map<HIFIS_People_Groups>(temp);
                            tempF.GroupHeadYN = "Y";
                            tempF.GroupRoleTypeID = (short)2;
                            drPeopleGroups.Update(temp, tempF);
                        }
                        drPeopleGroups.Remove(pg);
                    
                    } else {
                        // When the To person is not in the group, the From membership is moved to
                        // the To person through MergeMapper.
                        HIFIS_People_Groups gpNew = Helper.MergeMapper(pg, clients);
                        drPeopleGroups.Update(pg, gpNew);
                    }
                }

                // A conflict row links two people, and each side is checked on its own. A row with
                // the From person on both sides has both replaced. A row with the From person once
                // keeps the other person.
                List<HIFIS_Conflicts> ccs = drConflicts.Get().Where(l => l.FirstPersonID == clients.FromPersonID || l.SecondPersonID == clients.FromPersonID).ToList();
                foreach (var cc in ccs) {
                    Mapper.CreateMap<HIFIS_Conflicts, HIFIS_Conflicts>();
                    HIFIS_Conflicts ccNew = Mapper.Map<HIFIS_Conflicts>(cc);
                    if (cc.FirstPersonID == clients.FromPersonID) {
                        ccNew.FirstPersonID = clients.ToPersonID;
                    }
                    if (cc.SecondPersonID == clients.FromPersonID) {
                        ccNew.SecondPersonID = clients.ToPersonID;
                    }
                    drConflicts.Update(cc, ccNew);
                }

                // Incident witnesses, cars and messages below are selected by PersonID and moved
                // with MergeMapper.
                List<HIFIS_Incident_PeopleWitnesses> wits = drIncidentsPeopleWitnesses.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var wit in wits) {
                    HIFIS_Incident_PeopleWitnesses witNew = Helper.MergeMapper(wit, clients);
                    drIncidentsPeopleWitnesses.Update(wit, witNew);
                }

                List<HIFIS_PeopleCars> cars = drPeopleCars.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var car in cars) {
                    HIFIS_PeopleCars carsNew = Helper.MergeMapper(car, clients);
                    drPeopleCars.Update(car, carsNew);
                }

                List<HIFIS_Messages> messages = drMessages.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var message in messages) {
                    HIFIS_Messages messagesNew = Helper.MergeMapper(message, clients);
                    drMessages.Update(message, messagesNew);
                }

                // Identification rows are moved, with one extra rule for attachments marked as
                // default.
                List<HIFIS_PeopleIdentification> pis = drPeopleIdentification.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var pi in pis) {
                    HIFIS_PeopleIdentification piNew = Helper.MergeMapper(pi, clients);

                    // When the To person already has an attachment with DefaultYN Y, the moved
                    // identification gets IdentificationTypeID 19, and its own attachment, if
                    // found, is set to N.
                    if (drPeopleIdentificationAttachments.Get().Where(p => p.HIFIS_PeopleIdentification.PersonID == clients.ToPersonID && p.DefaultYN == "Y").Any()) {
                        // Loads all attachments of the From person with ToList, then picks in
                        // memory the first one whose identification is pi, compared with ==. If
                        // none matches, only the type change is applied.
                        var pia = drPeopleIdentificationAttachments.Get().Where(p => p.HIFIS_PeopleIdentification.PersonID == clients.FromPersonID).ToList().Where(p => p.HIFIS_PeopleIdentification == pi).FirstOrDefault();
                        
                        // The type is set on piNew, the mapped copy, so it goes into the Update at
                        // the end of this iteration together with the other moved fields.
                        piNew.IdentificationTypeID = (short)19;

                        if (pia != null) {
                            Mapper.CreateMap<HIFIS_PeopleIdentificationAttachments, HIFIS_PeopleIdentificationAttachments>();
                            HIFIS_PeopleIdentificationAttachments piaNew = Mapper.Map<HIFIS_PeopleIdentificationAttachments>(pia);
                            // Only DefaultYN is changed on the self-mapped copy of the attachment.
                            piaNew.DefaultYN = "N";

                            drPeopleIdentificationAttachments.Update(pia, piaNew);
                        }
                    }

                    // Update runs for every identification row, whether or not the
                    // default-attachment branch was taken.
                    drPeopleIdentification.Update(pi, piNew);
                }
                
                // Incident involvement rows are moved by PersonID.
                List<HIFIS_Incident_PeopleInvolved> incInvs = drIncidentPeopleInvolved.Get().Where(l => l.PersonID == clients.FromPersonID).ToList();
                foreach (var incInv in incInvs) {
                    HIFIS_Incident_PeopleInvolved incInvNew = Helper.MergeMapper(incInv, clients);
                    drIncidentPeopleInvolved.Update(incInv, incInvNew);
                }

                // Custom links are moved only for custom tables whose ModuleTypeID is 5 or 76. For
                // both module types, PrimaryID is matched against the client ID.
                List<int> ctModuleTypes = new List<int>();
                ctModuleTypes.Add(5); //Person Module
                ctModuleTypes.Add(76); //Clients Module

                List<HIFIS_CustomLinks> clinks = drCustomLinks.Get().Where(cl => ctModuleTypes.Contains(cl.HIFIS_CustomTables.ModuleTypeID) && cl.PrimaryID == clients.FromClientID).ToList();
                foreach (var clink in clinks) {
                    HIFIS_CustomLinks clinkNew = Helper.MergeMapper(clink, clients);
                    // PrimaryID is set to ToClientID after MergeMapper runs.
                    clinkNew.PrimaryID = clients.ToClientID;
                    drCustomLinks.Update(clink, clinkNew);
                }

                #endregion Move referenced data to the toid from the fromId

                #region Client and Person field level changes.

                // For comments
                clients.FromClientName = FoldPerson.LastName + ", " + FoldPerson.FirstName;
                // Both names use the form LastName, FirstName; a LastName of B and a FirstName of
                // A give "B, A". These names label which side each lost value came from.
                clients.ToClientName = person.LastName + ", " + person.FirstName;

                // For every field we should create a comment and update the person / client

                HIFIS_Clients FoldClient = drClients.GetByID(clients.FromClientID);
                // FoldClient and ToClient are the client rows. TClient is an AutoMapper copy of
                // ToClient that collects the winning values and later serves as the new values in
                // drClients.Update(ToClient, TClient).
                HIFIS_Clients ToClient = drClients.GetByID(clients.ToClientID);
                Mapper.CreateMap<HIFIS_Clients, HIFIS_Clients>();
                HIFIS_Clients TClient = Mapper.Map<HIFIS_Clients>(ToClient);

                // The To person's values are copied field by field into a new HIFIS_People, not
                // through AutoMapper. Only the fields listed here are set on FPerson.
                HIFIS_People FPerson = new HIFIS_People();

                FPerson.PersonID = person.PersonID;
                FPerson.ClusterID = person.ClusterID;
                FPerson.FirstName = person.FirstName;
                FPerson.LastName = person.LastName;
                FPerson.MiddleName = person.MiddleName;
                FPerson.GenderTypeID = person.GenderTypeID;
                FPerson.DOB = person.DOB;
                FPerson.DOBDateFirmYN = person.DOBDateFirmYN;
                FPerson.Aka1 = person.Aka1;
                FPerson.Aka2 = person.Aka2;
                FPerson.ActiveYN = person.ActiveYN;
                FPerson.GeoRegionTypeID = person.GeoRegionTypeID;
                FPerson.MetaDataSearch = person.MetaDataSearch;
                FPerson.CreatedDate = person.CreatedDate;
                FPerson.CreatedBy = person.CreatedBy;
                FPerson.LastUpdatedDate = person.LastUpdatedDate;
                FPerson.LastUpdatedBy = person.LastUpdatedBy;
                FPerson.CurrentAge = person.CurrentAge;

                // TPerson is another reference to the same FPerson object, not a copy, so every
                // change made through TPerson below changes FPerson.
                HIFIS_People TPerson = FPerson;

                HIFIS_Comments comment = new HIFIS_Comments();
                // The comment's audit fields come from the calling user's profile, read from the
                // user cache through authentication.
                comment.DateCreated = DateTime.Now;

                UserProfile userVitals = HIFISUserCache.GetUserVitals(authentication);
                comment.LastUpdatedBy = userVitals.UserID;
                comment.CreatedBy = userVitals.UserID;
                comment.CreatedDate = DateTime.Now;
                comment.DateCreated = DateTime.Now;
                comment.LastUpdatedDate = DateTime.Now;

                // Comment type 1 is attached to ToClientID and starts with a header, the From ->
                // To line and the From client's ID. That ID is recorded here because the From
                // client row is removed at the end.
                comment.CommentTypeID = 1;
                comment.ClientID = clients.ToClientID;
                comment.Subject = Labels.Merge;
                // CommentBody starts out null on the new object. String concatenation treats null
                // as empty, so the first += leaves just the header text.
                comment.CommentBody += Labels.MergeResultsComment + Environment.NewLine + Environment.NewLine;
                comment.CommentBody += Labels.MergeValuesLost + clients.FromClientName + " -> " + clients.ToClientName + Environment.NewLine + Environment.NewLine;
                comment.CommentBody += Labels.ID + " - " + clients.FromClientName + " : " + clients.FromClientID + Environment.NewLine + Environment.NewLine;
                
                #region Field Changes
                
                #region Person
                
                //  DOB
                if (TPerson.DOB != null) {
                    // DOB is handled as follows, and most fields below work the same way. If To is
                    // empty and From is set, From's value is taken with no comment line. If To is
                    // set and From is empty, To is kept. If both are set, a winner is chosen and
                    // the losing value goes into the comment, and TPerson or TClient changes only
                    // when From wins.
                    if (FoldPerson.DOB != null) {
                        // have old dob
                        // Get the latest change to the dob based on the last history updates of the persons dob
                        var toLatest = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 3 && c.ClientID == FoldClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        // toLatest is the newest field type 3 history row for FoldClient's ID, and
                        // toBLatest the newest for ToClient's ID. FirstOrDefault returns null when
                        // a client has no such row.
                        var toBLatest = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 3 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // History decides only when both sides have a row. If either is missing,
                        // the clients' own LastUpdatedDate values are compared instead. Both tests
                        // are strictly greater than, so a tie keeps the To value.
                        if (toLatest == null || toBLatest == null) {
                            // When the From client was updated later, the To DOB is the one lost.
                            // It is written to the comment before TPerson.DOB is overwritten, so
                            // the line shows the old To value.
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.DOB + " - " + clients.ToClientName + " : " + TPerson.DOB.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;

                                TPerson.DOB = FoldPerson.DOB;
                            } else {
                                // When To wins, the From DOB is recorded as lost and TPerson keeps
                                // its own DOB.
                                comment.CommentBody += Labels.DOB + " - " + clients.FromClientName + " : " + FoldPerson.DOB.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            // Example: if From's newest DOB history row is later than To's, the To
                            // DOB is recorded, formatted yyyy-MM-dd, and replaced with the From
                            // DOB.
                            if (toLatest.LastUpdatedDate > toBLatest.LastUpdatedDate) {
                                comment.CommentBody += Labels.DOB + " - " + clients.ToClientName + " : " + TPerson.DOB.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;

                                TPerson.DOB = FoldPerson.DOB;
                            } else {
                                comment.CommentBody += Labels.DOB + " - " + clients.FromClientName + " : " + FoldPerson.DOB.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }
                } else {
                    // When To has no DOB, From's DOB is taken with no comment line, since nothing
                    // is lost.
                    if (FoldPerson.DOB != null) {
                        TPerson.DOB = FoldPerson.DOB;
                    }
                }
                
                //  Gender
                var newGender = new HIFISEntities().HIFIS_GenderTypes.Where(g => g.ID == TPerson.GenderTypeID).FirstOrDefault();
                // Gender has no null checks. Both type rows are looked up, and a gender line is
                // always added to the comment, even when both people share the same gender type.
                // Each lookup uses a new HIFISEntities instance, separate from the UnitOfWork,
                // only to read names.
                var oldGender = new HIFISEntities().HIFIS_GenderTypes.Where(g => g.ID == FoldPerson.GenderTypeID).FirstOrDefault();

                // These are the newest field type 4 history rows for each client, used the same
                // way as the DOB rows.
                var toLGen = drClientHistorychanges.Get()
                    .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 4 && c.ClientID == FoldClient.ClientID)
                    .OrderByDescending(c => c.LastUpdatedDate).FirstOrDefault();
                var toBLGen = drClientHistorychanges.Get()
                    .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 4 && c.ClientID == ToClient.ClientID)
                    .OrderByDescending(c => c.LastUpdatedDate)
                    .FirstOrDefault();

                // Same fallback as DOB: if either client has no gender history row, the client
                // LastUpdatedDate values decide.
                if (toLGen == null || toBLGen == null) {
                    if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                        // LanguagePicker receives both name columns and authentication, and its
                        // result is the text written for the losing gender.
                        comment.CommentBody += Labels.Gender + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newGender.NameE, newGender.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        
                        TPerson.GenderTypeID = FoldPerson.GenderTypeID;
                    } else {
                        comment.CommentBody += Labels.Gender + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldGender.NameE, oldGender.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                    }
                } else {
                    // If From's newest gender change is later, To's gender is recorded and TPerson
                    // takes From's GenderTypeID; ties keep To's.
                    if (toLGen.LastUpdatedDate > toBLGen.LastUpdatedDate) {
                        comment.CommentBody += Labels.Gender + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newGender.NameE, newGender.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                        TPerson.GenderTypeID = FoldPerson.GenderTypeID;
                    } else {
                        comment.CommentBody += Labels.Gender + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldGender.NameE, oldGender.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                    }
                }
                
                #endregion Person

                #region Client
                
                // Veteran Status
                if (TClient.VeteranStateID != null && TClient.VeteranStateID != 1) {
                    // Not new veteran
                    var newVet = new HIFISEntities().HIFIS_VeteranStatesTypes.Where(g => (int?) g.ID == TClient.VeteranStateID).FirstOrDefault();

                    // Veteran status is compared only when To holds a value other than null or 1,
                    // so a To value of 1 is treated like an empty one. Inside, a From value of
                    // null means To's value is kept and nothing is written.
                    if (FoldClient.VeteranStateID != null) {
                        var oldVetr = new HIFISEntities().HIFIS_VeteranStatesTypes.Where(g => (int?) g.ID == FoldClient.VeteranStateID).FirstOrDefault();

                        // The newest field type 5 history rows decide veteran status, with the
                        // same fallback to LastUpdatedDate.
                        var toLVet = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 5 && c.ClientID == FoldClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLVet = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 5 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        if (toLVet == null || toBLVet == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.VeteranStatus + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newVet.NameE, newVet.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                                
                                TClient.VeteranStateID = FoldClient.VeteranStateID;
                            } else {
                                comment.CommentBody += Labels.VeteranStatus + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldVetr.NameE, oldVetr.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLVet.LastUpdatedDate > toBLVet.LastUpdatedDate) {
                                comment.CommentBody += Labels.VeteranStatus + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newVet.NameE, newVet.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                                TClient.VeteranStateID = FoldClient.VeteranStateID;
                            } else {
                                comment.CommentBody += Labels.VeteranStatus + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldVetr.NameE, oldVetr.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    // Also reached when To is 1. A non-null From value then replaces it silently.
                    // Example: To 1 and From 3 leave TClient with 3 and no comment line.
                    if (FoldClient.VeteranStateID != null) {
                        TClient.VeteranStateID = FoldClient.VeteranStateID;
                    }
                }

                // Citizenship
                if (TClient.CitizenshipTypeID != null) {
                    // Not new citizenship state
                    var newVet = new HIFISEntities().HIFIS_CitizenshipTypes.Where(g => (int?) g.ID == TClient.CitizenshipTypeID).FirstOrDefault();

                    // Citizenship uses field type 6 history rows and the HIFIS_CitizenshipTypes
                    // names. The winner rules are the same as for DOB.
                    if (FoldClient.CitizenshipTypeID != null) {
                        var oldVetr = new HIFISEntities().HIFIS_CitizenshipTypes.Where(g => (int?) g.ID == FoldClient.CitizenshipTypeID).FirstOrDefault();
                        var toLVet = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 6 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLVet = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 6 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // Either client lacks a citizenship history row, so the client
                        // LastUpdatedDate values decide.
                        if (toLVet == null || toBLVet == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.CitizenshipType + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newVet.NameE, newVet.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                                TClient.CitizenshipTypeID = FoldClient.CitizenshipTypeID;
                            } else {
                                comment.CommentBody += Labels.CitizenshipType + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldVetr.NameE, oldVetr.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLVet.LastUpdatedDate > toBLVet.LastUpdatedDate) {
                                comment.CommentBody += Labels.CitizenshipType + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newVet.NameE, newVet.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                                
                                TClient.CitizenshipTypeID = FoldClient.CitizenshipTypeID;
                            } else {
                                comment.CommentBody += Labels.CitizenshipType + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldVetr.NameE, oldVetr.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    // To has no citizenship, so From's value, if any, is taken with no comment
                    // line.
                    if (FoldClient.CitizenshipTypeID != null) {
                        TClient.CitizenshipTypeID = FoldClient.CitizenshipTypeID;
                    }
                }

                // Aboriginal Status
                if (TClient.AboriginalIndicatorID != null) {
                    // Not no status
                    var newStatus = new HIFISEntities().HIFIS_AboriginalIndicatorTypes.Where(g => (int?) g.ID == TClient.AboriginalIndicatorID).FirstOrDefault();

                    // The aboriginal indicator uses field type 7 and the
                    // HIFIS_AboriginalIndicatorTypes names in the comment.
                    if (FoldClient.AboriginalIndicatorID != null) {
                        var oldStatus = new HIFISEntities().HIFIS_AboriginalIndicatorTypes.Where(g => (int?) g.ID == FoldClient.AboriginalIndicatorID).FirstOrDefault();
                        var toLStat = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 7 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLStat = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 7 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // If either side has no field type 7 history, LastUpdatedDate decides;
                        // ties keep To's indicator.
                        if (toLStat == null || toBLStat == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.AboriginalStatus + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                                TClient.AboriginalIndicatorID = FoldClient.AboriginalIndicatorID;
                            } else {
                                comment.CommentBody += Labels.AboriginalStatus + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLStat.LastUpdatedDate > toBLStat.LastUpdatedDate) {
                                comment.CommentBody += Labels.AboriginalStatus + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                                TClient.AboriginalIndicatorID = FoldClient.AboriginalIndicatorID;
                            } else {
                                comment.CommentBody += Labels.AboriginalStatus + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    if (FoldClient.AboriginalIndicatorID != null) {
                        TClient.AboriginalIndicatorID = FoldClient.AboriginalIndicatorID;
                    }
                }

                //File Number
                if (TClient.FileNumber != null) {
                    // File number uses field type 8, and its raw string is written to the comment
                    // with no lookup table.
                    if (FoldClient.FileNumber != null) {

                        var toLFileNum = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 8 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBFileNum = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 8 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // Same fallback to LastUpdatedDate when either file number history is
                        // missing.
                        if (toLFileNum == null || toBFileNum == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.FileNumber + " - " + clients.ToClientName + " : " + TClient.FileNumber + Environment.NewLine + Environment.NewLine;

                                TClient.FileNumber = FoldClient.FileNumber;
                            } else {
                                comment.CommentBody += Labels.FileNumber + " - " + clients.FromClientName + " : " + FoldClient.FileNumber + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLFileNum.LastUpdatedDate > toBFileNum.LastUpdatedDate) {
                                comment.CommentBody += Labels.FileNumber + " - " + clients.ToClientName + " : " + TClient.FileNumber + Environment.NewLine + Environment.NewLine;

                                TClient.FileNumber = FoldClient.FileNumber;
                            } else {
                                comment.CommentBody += Labels.FileNumber + " - " + clients.FromClientName + " : " + FoldClient.FileNumber + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }
                } else {
                    //TNull
                    if (FoldClient.FileNumber != null) {
                        // To has no file number, so From's is copied with no comment line.
                        TClient.FileNumber = FoldClient.FileNumber;
                    }
                }
                
                //  Client state. 
                var newCState = new HIFISEntities().HIFIS_ClientStateTypes.Where(g => g.ID == TClient.ClientStateTypeID).FirstOrDefault();
                // Client state, like gender, is compared without null checks and always adds a
                // comment line. Field type 9 history decides the winner.
                var oldCState = new HIFISEntities().HIFIS_ClientStateTypes.Where(g => g.ID == FoldClient.ClientStateTypeID).FirstOrDefault();

                var toLCState = drClientHistorychanges.Get()
                    .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 9 && c.ClientID == FoldClient.ClientID)
                    .OrderByDescending(c => c.LastUpdatedDate).FirstOrDefault();
                var toBLCState = drClientHistorychanges.Get()
                    .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 9 && c.ClientID == ToClient.ClientID)
                    .OrderByDescending(c => c.LastUpdatedDate)
                    .FirstOrDefault();

                // When either client has no field type 9 row, LastUpdatedDate decides which state
                // is lost.
                if (toLCState == null || toBLCState == null) {
                    if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                        comment.CommentBody += Labels.ClientStateType + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newCState.NameE, newCState.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        
                        TClient.ClientStateTypeID = FoldClient.ClientStateTypeID;
                    } else {
                        comment.CommentBody += Labels.ClientStateType + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldCState.NameE, oldCState.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                    }
                } else {
                    if (toLCState.LastUpdatedDate > toBLCState.LastUpdatedDate) {
                        comment.CommentBody += Labels.ClientStateType + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newCState.NameE, newCState.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        
                        TClient.ClientStateTypeID = FoldClient.ClientStateTypeID;
                    } else {
                        comment.CommentBody += Labels.ClientStateType + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldCState.NameE, oldCState.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                    }
                }

                // Disability
                if (TClient.DisabilityYN != null) {
                    // Not new disability status
                    

                    if (FoldClient.DisabilityYN != null) {
                        // Disability uses field type 10. Y is shown as Labels.Yes, and any other
                        // value, N included, as Labels.No.
                        var toLDis = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 10 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLDis = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 10 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // Fallback to the client dates when either disability history is missing.
                        if (toLDis == null || toBLDis == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.Disability + " - " + clients.ToClientName + " : " + (TClient.DisabilityYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;

                                TClient.DisabilityYN = FoldClient.DisabilityYN;
                            } else {
                                comment.CommentBody += Labels.Disability + " - " + clients.FromClientName + " : " + (FoldClient.DisabilityYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLDis.LastUpdatedDate > toBLDis.LastUpdatedDate) {
                                comment.CommentBody += Labels.Disability + " - " + clients.ToClientName + " : " + (TClient.DisabilityYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;

                                TClient.DisabilityYN = FoldClient.DisabilityYN;
                            } else {
                                comment.CommentBody += Labels.Disability + " - " + clients.FromClientName + " : " + (FoldClient.DisabilityYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    if (FoldClient.DisabilityYN != null) {
                        TClient.DisabilityYN = FoldClient.DisabilityYN;
                    }

                   
                }

                // Medic Alert
                if (TClient.MedicAlertYN != null) {
                    // Not new medic status
                    
                    if (FoldClient.MedicAlertYN != null) {
                        // Medic alert uses field type 11 with the same Yes/No display.
                        var toLmed = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 11 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLmed = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 11 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // If either side lacks medic alert history, LastUpdatedDate decides.
                        if (toLmed == null || toBLmed == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.MedicAlert + " - " + clients.ToClientName + " : " + (TClient.MedicAlertYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;

                                TClient.MedicAlertYN = FoldClient.MedicAlertYN;
                            } else {
                                comment.CommentBody += Labels.MedicAlert + " - " + clients.FromClientName + " : " + (FoldClient.MedicAlertYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLmed.LastUpdatedDate > toBLmed.LastUpdatedDate) {
                                comment.CommentBody += Labels.MedicAlert + " - " + clients.ToClientName + " : " + (TClient.MedicAlertYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;

                                TClient.MedicAlertYN = FoldClient.MedicAlertYN;
                            } else {
                                comment.CommentBody += Labels.MedicAlert + " - " + clients.FromClientName + " : " + (FoldClient.MedicAlertYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }
                } else {
                    if (FoldClient.MedicAlertYN != null) {
                        TClient.MedicAlertYN = FoldClient.MedicAlertYN;
                    }
                }

                // Info Verified
                if (TClient.InfoVerifiedYN != null) {
                    
                    if (FoldClient.InfoVerifiedYN != null) {
                        // Info verified uses field type 16 history rows. Field type 12 is not
                        // queried anywhere in this method.
                        var toLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 16 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 16 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        if (toLIv == null || toBLIv == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.InfoVerified + " - " + clients.ToClientName + " : " + (TClient.InfoVerifiedYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;

                                TClient.InfoVerifiedYN = FoldClient.InfoVerifiedYN;
                            } else {
                                comment.CommentBody += Labels.InfoVerified + " - " + clients.FromClientName + " : " + (FoldClient.InfoVerifiedYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLIv.LastUpdatedDate > toBLIv.LastUpdatedDate) {
                                comment.CommentBody += Labels.InfoVerified + " - " + clients.ToClientName + " : " + (TClient.InfoVerifiedYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                                
                                TClient.InfoVerifiedYN = FoldClient.InfoVerifiedYN;
                            } else {
                                comment.CommentBody += Labels.InfoVerified + " - " + clients.FromClientName + " : " + (FoldClient.InfoVerifiedYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    if (FoldClient.InfoVerifiedYN != null) {
                        TClient.InfoVerifiedYN = FoldClient.InfoVerifiedYN;
                    }
                }

                // Aka1
                if (TPerson.Aka1 != null) {
                    // Not new aka

                    if (FoldPerson.Aka1 != null) {
                        // Aka1 is a person field, but its history rows are looked up by client ID
                        // with field type 13, and the fallback compares the client dates.
                        var toLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 13 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 13 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // Either Aka1 history is missing, so the client LastUpdatedDate values
                        // decide.
                        if (toLIv == null || toBLIv == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.Aka1 + " - " + clients.ToClientName + " : " + TPerson.Aka1 + Environment.NewLine + Environment.NewLine;

                                TPerson.Aka1 = FoldPerson.Aka1;
                            } else {
                                comment.CommentBody += Labels.Aka1 + " - " + clients.FromClientName + " : " + FoldPerson.Aka1 + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLIv.LastUpdatedDate > toBLIv.LastUpdatedDate) {
                                comment.CommentBody += Labels.Aka1 + " - " + clients.ToClientName + " : " + TPerson.Aka1 + Environment.NewLine + Environment.NewLine;

                                TPerson.Aka1 = FoldPerson.Aka1;
                            } else {
                                comment.CommentBody += Labels.Aka1 + " - " + clients.FromClientName + " : " + FoldPerson.Aka1 + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    if (FoldPerson.Aka1 != null) {
                        TPerson.Aka1 = FoldPerson.Aka1;
                    }
                }

                // Aka2
                if (TPerson.Aka2 != null) {
                    // Not new aka
                    
                    if (FoldPerson.Aka2 != null) {
                        // Aka2 follows Aka1 with field type 14 and the same client-based dates.
                        var toLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 14 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 14 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        if (toLIv == null || toBLIv == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.Aka2 + " - " + clients.ToClientName + " : " + TPerson.Aka2 + Environment.NewLine + Environment.NewLine;

                                TPerson.Aka2 = FoldPerson.Aka2;
                            } else {
                                comment.CommentBody += Labels.Aka2 + " - " + clients.FromClientName + " : " + FoldPerson.Aka2 + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLIv.LastUpdatedDate > toBLIv.LastUpdatedDate) {
                                comment.CommentBody += Labels.Aka2 + " - " + clients.ToClientName + " : " + TPerson.Aka2 + Environment.NewLine + Environment.NewLine;
                                
                                TPerson.Aka2 = FoldPerson.Aka2;
                            } else {
                                comment.CommentBody += Labels.Aka2 + " - " + clients.FromClientName + " : " + FoldPerson.Aka2 + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    if (FoldPerson.Aka2 != null) {
                        TPerson.Aka2 = FoldPerson.Aka2;
                    }
                }

                // IsStealthYN
                if (TClient.IsStealthYN != null) {
                    // Not new stealth

                    if (FoldClient.IsStealthYN != null) {
                        // Stealth uses field type 15. Y is displayed as Labels.Hidden and anything
                        // else as Labels.Visible.
                        var toLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 15 && c.ClientID == FoldClient.ClientID).OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();
                        var toBLIv = drClientHistorychanges.Get()
                            .Where(c => c.HIFIS_ClientHistory_FieldTypes.ID == 15 && c.ClientID == ToClient.ClientID)
                            .OrderByDescending(c => c.LastUpdatedDate)
                            .FirstOrDefault();

                        // If either stealth history is missing, the client dates decide.
                        if (toLIv == null || toBLIv == null) {
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.IsStealth + " - " + clients.ToClientName + " : " + (TClient.IsStealthYN == "Y" ? Labels.Hidden : Labels.Visible) + Environment.NewLine + Environment.NewLine;

                                TClient.IsStealthYN = FoldClient.IsStealthYN;
                            } else {
                                comment.CommentBody += Labels.IsStealth + " - " + clients.FromClientName + " : " + (FoldClient.IsStealthYN == "Y" ? Labels.Hidden : Labels.Visible) + Environment.NewLine + Environment.NewLine;
                            }
                        } else {
                            if (toLIv.LastUpdatedDate > toBLIv.LastUpdatedDate) {
                                comment.CommentBody += Labels.IsStealth + " - " + clients.ToClientName + " : " + (TClient.IsStealthYN == "Y" ? Labels.Hidden : Labels.Visible) + Environment.NewLine + Environment.NewLine;
                                
                                TClient.IsStealthYN = FoldClient.IsStealthYN;
                            } else {
                                comment.CommentBody += Labels.IsStealth + " - " + clients.FromClientName + " : " + (FoldClient.IsStealthYN == "Y" ? Labels.Hidden : Labels.Visible) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }

                } else {
                    if (FoldClient.IsStealthYN != null) {
                        TClient.IsStealthYN = FoldClient.IsStealthYN;
                    }
                }

                // Country of Birth
                if (TClient.CountryOfBirth != null) {
                    // Not new CountryOfBirth status

                    var newStatus = new HIFISEntities().HIFIS_CountryTypes.Where(g => (int?) g.ID == TClient.CountryOfBirth).FirstOrDefault();

                    // From country of birth onward, no history rows are consulted. When both sides
                    // are set, the client with the later LastUpdatedDate wins outright, and ties
                    // go to To.
                    if (FoldClient.CountryOfBirth != null) {
                        var oldStatus = new HIFISEntities().HIFIS_CountryTypes.Where(g => (int?) g.ID == FoldClient.CountryOfBirth).FirstOrDefault();
                        
                        // Example: with FoldClient updated after ToClient, To's country name goes
                        // into the comment and TClient takes From's country.
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.CountryOfBirth + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                            TClient.CountryOfBirth = FoldClient.CountryOfBirth;
                        } else {
                            comment.CommentBody += Labels.CountryOfBirth + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }

                } else {
                    if (FoldClient.CountryOfBirth != null) {
                        TClient.CountryOfBirth = FoldClient.CountryOfBirth;
                    }
                }

                // Province of Birth
                if (TClient.ProvinceOfBirth != null && TClient.ProvinceOfBirth != 0) {
                    // Not new ProvinceOfBirth status

                    var newStatus = new HIFISEntities().HIFIS_ProvinceTypes.Where(g => g.ID == TClient.ProvinceOfBirth).FirstOrDefault();

                    // Province 0 is treated like null on both sides. Example: with To 0 and From
                    // 7, the outer test fails, the else branch sees From 7, and TClient takes 7
                    // silently.
                    if (FoldClient.ProvinceOfBirth != null && FoldClient.ProvinceOfBirth != 0) {
                        var oldStatus = new HIFISEntities().HIFIS_ProvinceTypes.Where(g => g.ID == FoldClient.ProvinceOfBirth).FirstOrDefault();
                        
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.ProvinceOfBirth + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                            TClient.ProvinceOfBirth = FoldClient.ProvinceOfBirth;
                        } else {
                            comment.CommentBody += Labels.ProvinceOfBirth + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }

                } else {
                    if (FoldClient.ProvinceOfBirth != null && FoldClient.ProvinceOfBirth != 0) {
                        TClient.ProvinceOfBirth = FoldClient.ProvinceOfBirth;
                    }
                }

                // Province Free Text
                if (TClient.ProvinceFreeText != null) {
                    // Not new prov free text
                    
                    
                    if (FoldClient.ProvinceFreeText != null) {
                        // Free text province is compared only by client date, and its raw text is
                        // written to the comment.
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.ProvinceFreeText + " - " + clients.ToClientName + " : " + TClient.ProvinceFreeText + Environment.NewLine + Environment.NewLine;

                            TClient.ProvinceFreeText = FoldClient.ProvinceFreeText;
                        } else {
                            comment.CommentBody += Labels.ProvinceFreeText + " - " + clients.FromClientName + " : " + FoldClient.ProvinceFreeText + Environment.NewLine + Environment.NewLine;
                        }
                    }
                } else {
                    if (FoldClient.ProvinceFreeText != null) {
                        TClient.ProvinceFreeText = FoldClient.ProvinceFreeText;
                    }
                }

                // City of Birth
                if (TClient.CityOfBirth != null && TClient.CityOfBirth != 0) {
                    // Not new CityOfBirth status

                    var newStatus = new HIFISEntities().HIFIS_CityTypes.Where(g => g.CityTypeID == TClient.CityOfBirth).FirstOrDefault();

                    // City of birth is looked up by CityTypeID, not ID, and 0 is treated like
                    // null, as for province.
                    if (FoldClient.CityOfBirth != null && FoldClient.CityOfBirth != 0) {
                        var oldStatus = new HIFISEntities().HIFIS_CityTypes.Where(g => g.CityTypeID == FoldClient.CityOfBirth).FirstOrDefault();

                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.CityOfBirth + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;

                            TClient.CityOfBirth = FoldClient.CityOfBirth;
                        } else {
                            comment.CommentBody += Labels.CityOfBirth + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }

                } else {
                    if (FoldClient.CityOfBirth != null && FoldClient.CityOfBirth != 0) {
                        TClient.CityOfBirth = FoldClient.CityOfBirth;
                    }
                }

                // City Free Text
                if (TClient.CityFreeText != null) {

                    if (FoldClient.CityFreeText != null) {
                        // City free text follows the province free text rules.
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.CityFreeText + " - " + clients.ToClientName + " : " + TClient.CityFreeText + Environment.NewLine + Environment.NewLine;
                            
                            TClient.CityFreeText = FoldClient.CityFreeText;
                        } else {
                            comment.CommentBody += Labels.CityFreeText + " - " + clients.FromClientName + " : " + FoldClient.CityFreeText + Environment.NewLine + Environment.NewLine;
                        }
                    }
                    
                } else {
                    if (FoldClient.CityFreeText != null) {
                        TClient.CityFreeText = FoldClient.CityFreeText;
                    }
                }

                // HairColorTypeID
                if (TClient.HairColorTypeID != null) {
                    // Not no status
                    var newStatus = new HIFISEntities().HIFIS_HairColorTypes.Where(h => (int?)h.ID == TClient.HairColorTypeID).FirstOrDefault();
                    // Hair colour uses the date rule, with names read from HIFIS_HairColorTypes.
                    if (FoldClient.HairColorTypeID != null) {
                        var oldStatus = new HIFISEntities().HIFIS_HairColorTypes.Where(h => (int?)h.ID == FoldClient.HairColorTypeID).FirstOrDefault();

                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.HairColorType + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            TClient.HairColorTypeID = FoldClient.HairColorTypeID;
                        } else {
                            comment.CommentBody += Labels.HairColorType + " - " + clients.FromClientName + " : "+ BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }
                } else { 
                    if (FoldClient.HairColorTypeID != null) {
                        TClient.HairColorTypeID = FoldClient.HairColorTypeID;
                    }
                }


                // EyeColorTypeID
                if (TClient.EyeColorTypeID != null) {
                    // Not no status
                    var newStatus = new HIFISEntities().HIFIS_EyeColorTypes.Where(h => (int?)h.ID == TClient.EyeColorTypeID).FirstOrDefault();
                    // Eye colour follows the same rule, with HIFIS_EyeColorTypes names.
                    if (FoldClient.EyeColorTypeID != null) {
                        var oldStatus = new HIFISEntities().HIFIS_EyeColorTypes.Where(h => (int?)h.ID == FoldClient.EyeColorTypeID).FirstOrDefault();

                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.EyeColorType + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            TClient.EyeColorTypeID = FoldClient.EyeColorTypeID;
                        } else {
                            comment.CommentBody += Labels.EyeColorType + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }
                } else {
                    if (FoldClient.EyeColorTypeID != null) {
                        TClient.EyeColorTypeID = FoldClient.EyeColorTypeID;
                    }
                }


                // ClientHeight
                if (TClient.ClientHeight != null) {

                    // Height and weight are written to the comment as their raw values, and the
                    // later-updated client wins.
                    if (FoldClient.ClientHeight != null) {
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.ClientHeight + " - " + clients.ToClientName + " : " + TClient.ClientHeight + Environment.NewLine + Environment.NewLine;

                            TClient.ClientHeight = FoldClient.ClientHeight;
                        } else {
                            comment.CommentBody += Labels.ClientHeight + " - " + clients.FromClientName + " : " + FoldClient.ClientHeight + Environment.NewLine + Environment.NewLine;
                        }
                    }
                    
                } else {
                    if (FoldClient.ClientHeight != null) {
                        TClient.ClientHeight = FoldClient.ClientHeight;
                    }
                }


                // ClientWeight
                if (TClient.ClientWeight != null) {

                    if (FoldClient.ClientWeight != null) {
                        // Weight, like height, has no history check.
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.ClientWeight + " - " + clients.ToClientName + " : " + TClient.ClientWeight + Environment.NewLine + Environment.NewLine;

                            TClient.ClientWeight = FoldClient.ClientWeight;
                        } else {
                            comment.CommentBody += Labels.ClientWeight + " - " + clients.FromClientName + " : " + FoldClient.ClientWeight + Environment.NewLine + Environment.NewLine;
                        }
                    }
                    
                } else {
                    if (FoldClient.ClientWeight != null) {
                        TClient.ClientWeight = FoldClient.ClientWeight;
                    }
                }

                // AdditionalAttributes
                
                if (TClient.AdditionalAttributes != null) {

                    // AdditionalAttributes follow the same date rule but never add a comment line,
                    // so a value lost here is not recorded.
                    if (FoldClient.AdditionalAttributes != null) {
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            TClient.AdditionalAttributes = FoldClient.AdditionalAttributes;
                        }
                    }
                    
                } else {
                    if (FoldClient.AdditionalAttributes != null) {
                        TClient.AdditionalAttributes = FoldClient.AdditionalAttributes;
                    }
                }

                // DateOfDeath
                if (TClient.DateOfDeath != null) {
                    // Dates of death are written as yyyy-MM-dd, and .Value is read only after both
                    // null checks have passed.
                    if (FoldClient.DateOfDeath != null) {
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.DOD + " - " + clients.ToClientName + " : " + TClient.DateOfDeath.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;

                            TClient.DateOfDeath = FoldClient.DateOfDeath;
                        } else {
                            comment.CommentBody += Labels.DOD + " - " + clients.FromClientName + " : " + FoldClient.DateOfDeath.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;
                        }
                    }
                        
                } else {
                    if (FoldClient.DateOfDeath != null) {
                        TClient.DateOfDeath = FoldClient.DateOfDeath;
                    }
                }

                // CauseOfDeathID
                if (TClient.CauseOfDeathID != null) {
                    // Not no status
                    var newStatus = new HIFISEntities().HIFIS_CauseOfDeathTypes.Where(c => (int?)c.ID == TClient.CauseOfDeathID).FirstOrDefault();
                    // Cause of death uses HIFIS_CauseOfDeathTypes names and the date rule.
                    if (FoldClient.CauseOfDeathID != null) {
                        var oldStatus = new HIFISEntities().HIFIS_CauseOfDeathTypes.Where(c => (int?)c.ID == FoldClient.CauseOfDeathID).FirstOrDefault();

                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.CauseOfDeath + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            TClient.CauseOfDeathID = FoldClient.CauseOfDeathID;
                        } else {
                            comment.CommentBody += Labels.CauseOfDeath + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }
                } else {
                    if (FoldClient.CauseOfDeathID != null) {
                        TClient.CauseOfDeathID = FoldClient.CauseOfDeathID;
                    }
                }

                // DeathDateAproxYN
                if (TClient.DateOfDeath != null || FoldClient.DateOfDeath != null) {
                    // The approximate flag is considered only when either side has a date of
                    // death. TClient.DateOfDeath already reflects the DOD step above, so a date
                    // taken from From also brings in From's flag when To's flag is null.
                    if (TClient.DeathDateAproxYN != null) {
                        if (FoldClient.DeathDateAproxYN != null) {
                            // When both flags are set, the later-updated client's flag wins, and
                            // the losing one is shown as Yes or No.
                            if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                                comment.CommentBody += Labels.DODApproxYN + " - " + clients.ToClientName + " : " + (TClient.DeathDateAproxYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;

                                TClient.DeathDateAproxYN = FoldClient.DeathDateAproxYN;
                            } else {
                                comment.CommentBody += Labels.DODApproxYN + " - " + clients.FromClientName + " : " + (FoldClient.DeathDateAproxYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            }
                        }

                    } else {
                        if (FoldClient.DeathDateAproxYN != null) {
                            TClient.DeathDateAproxYN = FoldClient.DeathDateAproxYN;
                        }
                    }
                }
                #endregion Client
                
                #region Person
                
                //Born firm
                if (TPerson.DOBDateFirmYN != null) {

                    // DOBDateFirmYN is a person field but is decided by the client dates.
                    if (FoldPerson.DOBDateFirmYN != null) {
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.DOBDateFirmYN + " - " + clients.ToClientName + " : " + (TPerson.DOBDateFirmYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                            TPerson.DOBDateFirmYN = FoldPerson.DOBDateFirmYN;
                        } else {
                            comment.CommentBody += Labels.DOBDateFirmYN + " - " + clients.FromClientName + " : " + (FoldPerson.DOBDateFirmYN == "Y" ? Labels.Yes : Labels.No) + Environment.NewLine + Environment.NewLine;
                        }
                    }

                } else {
                    if (FoldPerson.DOBDateFirmYN != null) {
                        TPerson.DOBDateFirmYN = FoldPerson.DOBDateFirmYN;
                    }
                }

                // Active y/n

                if (TPerson.ActiveYN != null) {

                    // ActiveYN is resolved silently: From's value wins only when FoldClient was
                    // updated later.
                    if (FoldPerson.ActiveYN != null) {
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            TPerson.ActiveYN = FoldPerson.ActiveYN;
                        }
                    }

                } else {
                    if (FoldPerson.ActiveYN != null) {
                        TPerson.ActiveYN = FoldPerson.ActiveYN;
                    }
                }

                // Georegion type id
                if (TPerson.GeoRegionTypeID != null) {
                    // Geo region uses HIFIS_GeoRegionTypes names and the client date rule.
                    var newStatus = new HIFISEntities().HIFIS_GeoRegionTypes.Where(g => (int?)g.ID == TPerson.GeoRegionTypeID).FirstOrDefault();
                    if (FoldPerson.GeoRegionTypeID != null) {
                        var oldStatus = new HIFISEntities().HIFIS_GeoRegionTypes.Where(g => (int?)g.ID == FoldPerson.GeoRegionTypeID).FirstOrDefault();

                        // Example: if ToClient was updated later or at the same time, the From
                        // region name is recorded as lost and TPerson keeps its region.
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            comment.CommentBody += Labels.GeoRegionTypeID + " - " + clients.ToClientName + " : " + BaseTableMapper.LanguagePicker(newStatus.NameE, newStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                            TPerson.GeoRegionTypeID = FoldPerson.GeoRegionTypeID;
                        } else {
                            comment.CommentBody += Labels.GeoRegionTypeID + " - " + clients.FromClientName + " : " + BaseTableMapper.LanguagePicker(oldStatus.NameE, oldStatus.NameF, authentication) + Environment.NewLine + Environment.NewLine;
                        }
                    }
                } else {
                    if (FoldPerson.GeoRegionTypeID != null) {
                        TPerson.GeoRegionTypeID = FoldPerson.GeoRegionTypeID;

                    }
                }

                // Current age
                if (TPerson.CurrentAge != null) {
                    // CurrentAge is resolved silently by the same client date rule.
                    if (FoldPerson.CurrentAge != null) {
                        if (FoldClient.LastUpdatedDate > TClient.LastUpdatedDate) {
                            TPerson.CurrentAge = FoldPerson.CurrentAge;
                        }
                    }
                } else {
                    if (FoldPerson.CurrentAge != null) {
                        TPerson.CurrentAge = FoldPerson.CurrentAge;
                    }
                }

                #endregion Person

                #endregion Field Changes
                // The merge comment is added only now, after every field has had the chance to add
                // its line.
                drComments.Add(comment);
                // TClient carries the resolved values onto ToClient, and FoldClient is then
                // removed.
                drClients.Update(ToClient, TClient);
                drClients.Remove(FoldClient);
                // person is updated from TPerson, which holds only the fields copied into FPerson,
                // and FoldPerson is removed.
                drPeople.Update(person, TPerson);
                drPeople.Remove(FoldPerson);

                #endregion Client and Person field level changes.
                // SaveChanges is called once, after all the moves, the comment, the updates and
                // the removals above.
                UnitOfWork.SaveChanges();
                // Lazy loading is switched back on before the two helpers run.
                UnitOfWork.SetLazyLoad(true);
                // Client state and housing status are recomputed for TClient.ClientID, the
                // surviving client, only after the save.
                Helper.UpdateClientState(TClient.ClientID, UnitOfWork);
                Helper.UpdateClientHousingStatus(TClient.ClientID, UnitOfWork, authentication);
            } catch (Exception ex) {
                // Any exception from the moves, lookups or save is turned into messages on result
                // instead of being thrown, and result is still returned below.
                Helper.FormatErrorMessageValidationResults(ref result,ex);
                }

        }

        // Returns the validator's result, a Custom conflict result, or the one filled in by the
        // error formatter.
        return result;
    }
        
		#endregion

    }
}
