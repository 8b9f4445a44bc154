/*
 * Maps diversions and their workflow steps between entity-model rows and service contracts. The
 * full read mapping flattens a diversion into one Diversion, along with its linked service row,
 * primary client, family members, referrer places, anonymous details, programs and first goods
 * activity. ToWCFMini keeps a smaller set of fields. ToEFInsert builds a new diversion around a
 * new service row from GoodsAndServicesMapper, adding program and family link rows, while
 * ToEFUpdate writes contract values onto an already loaded diversion and its service. Each mapping
 * ends with BaseTableMapper filling or copying audit columns, and the entity direction also calls
 * it on newly created child rows.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    public class DiversionMapper
    {
        /// <summary>
        /// Builds the full contract. HIFIS_Services, HIFIS_Clients with HIFIS_People, and the
        /// family link rows must be reachable, since they are dereferenced without null checks.
        /// </summary>
        public static Diversion ToWCF(DATA.EntityDataModel.HIFIS_Diversions ef, Authentication authentication)
        {
            var wcf = new Diversion();

            wcf.DiversionID = ef.DiversionID;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication);
            wcf.ServiceID = ef.ServiceID;
            // Goods/Service related fields
            wcf.ReasonForServiceTypeID = ef.HIFIS_Services.ReasonForServiceTypeID;
            wcf.NumberOfAdults = ef.HIFIS_Services.NumberOfAdults;
            wcf.NumberOfChildren = ef.HIFIS_Services.NumberOfChildren;
            wcf.Comments = ef.HIFIS_Services.Comments;
            // Population fields
            wcf.PrimaryClientID = ef.PrimaryClientID.Value;
            wcf.PrimaryClientFirstName = ef.HIFIS_Clients.HIFIS_People.FirstName;
            wcf.PrimaryClientLastName = ef.HIFIS_Clients.HIFIS_People.LastName;
            wcf.PrimaryClientDOB = ef.HIFIS_Clients.HIFIS_People.DOB;
            // Each family member is mapped with the mini client mapping through the link rows; no
            // link rows give an empty list.
            wcf.ClientsFamily = ef.HIFIS_Clients_Diversions.Select(cs => ClientMapper.ToWCFMini(cs.HIFIS_Clients, authentication)).ToList();

            wcf.FromReferrerPlaceID = ef.HIFIS_Services.FromReferrerPlaceID;
            wcf.ToReferrerPlaceID = ef.HIFIS_Services.ToReferrerPlaceID;
            // The service row links two places, HIFIS_Places and HIFIS_Places1. Which one is the
            // from or to referrer is decided by comparing PlaceIDs, not by which navigation
            // property holds it. A name is the localized category name, " - ", then the place
            // name, e.g. "Category - Place".
            if ( ef.HIFIS_Services.HIFIS_Places != null)
            {
                wcf.FromReferrerName = ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE,
                                                                                                                                                             ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF,
                                                                                                         authentication)
                                                                                       + " - "
                                                                                       + ef.HIFIS_Services.HIFIS_Places.Name
                                                                                     : "";
                wcf.ToReferrerName   = ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places.PlaceID ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameE,
                                                                                                                                                              ef.HIFIS_Services.HIFIS_Places.HIFIS_ReferrerCategTypes.NameF,
                                                                                                         authentication)
                                                                                       + " - "
                                                                                       + ef.HIFIS_Services.HIFIS_Places.Name
                                                                                     : "";
            }
            // The second place overwrites a name only when its PlaceID matches; otherwise the
            // value set above is kept, or left unchanged if the first place was absent. If both
            // places match the same ID, this one wins.
            if (ef.HIFIS_Services.HIFIS_Places1 != null)
            {
                wcf.FromReferrerName = ef.HIFIS_Services.FromReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameE,
                                                                                                                                                              ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameF,
                                                                                                         authentication)
                                                                                       + " - "
                                                                                       + ef.HIFIS_Services.HIFIS_Places1.Name
                                                                                     : wcf.FromReferrerName;
                wcf.ToReferrerName   = ef.HIFIS_Services.ToReferrerPlaceID == ef.HIFIS_Services.HIFIS_Places1.PlaceID ? BaseTableMapper.LanguagePicker(ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameE,
                                                                                                                                                              ef.HIFIS_Services.HIFIS_Places1.HIFIS_ReferrerCategTypes.NameF,
                                                                                                         authentication)
                                                                                       + " - "
                                                                                       + ef.HIFIS_Services.HIFIS_Places1.Name
                                                                                     : wcf.ToReferrerName;
            }

            // Anonymous details are mapped only when the diversion has an anonymous row.
            if (ef.HIFIS_Anonymous != null)
            {
                wcf.Anonymous = AnonymousMapper.ToWCF(ef.HIFIS_Anonymous, authentication);
            }

            // Program links hang off the service row, not the diversion, and only their provider
            // program IDs are sent.
            wcf.AssociatedProgramIDs = ef.HIFIS_Services.HIFIS_Services_SP_Programs.Select(p => p.ProgramServiceProviderID).ToList();

            // Diversion related fields
            wcf.DiversionDateTime = ef.DiversionDateTime;
            wcf.CaseWorkerID = ef.CaseWorkerID;
            wcf.DiversionNextSteps = ef.DiversionNextSteps;
            wcf.Minutes = ef.Minutes;
            wcf.DiversionStory = ef.DiversionStory;
            wcf.ExpectedDestinationTypeID = ef.ExpectedDestinationTypeID;
            wcf.ScheduledFollowUpDate = ef.ScheduledFollowUpDate;
            // Like PrimaryClientID, a null DiversionStatusTypeID makes .Value throw.
            wcf.DiversionStatusTypeID = ef.DiversionStatusTypeID.Value;
            wcf.FinancialAssistanceProvidedYN = ef.FinancialAssistanceProvidedYN;
            wcf.HousedSafelyLastNightYN = ef.HousedSafelyLastNightYN;
            // StepID and WorkFlowCompletedYN are copied only for a positive stored step; null or 0
            // leaves both at the contract defaults.
            if (ef.StepID != null && ef.StepID > 0)
            {
                wcf.StepID = ef.StepID.Value;
                wcf.WorkFlowCompletedYN = ef.WorkFlowCompletedYN;
            }

            // Goods related fields
            // Goods Activities 
            if (ef.HIFIS_GoodsActivities.Count() > 0)
            {
                // Only the first goods activity is exposed, as its own ID and the ID of its
                // service row, so that row's HIFIS_Services must be loaded.
                wcf.GoodsActivitiesID = ef.HIFIS_GoodsActivities.FirstOrDefault() == null
                    ? 0
                       : ef.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID;
                wcf.serviceIDgs = ef.HIFIS_GoodsActivities.FirstOrDefault() == null
                        ? 0
                        : ef.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Services.ServiceID;
            }

            // Audit columns are copied last, after all entity fields are read.
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Lighter mapping with no family, referrers, programs, anonymous data or goods. It has the
        /// same null preconditions on PrimaryClientID and DiversionStatusTypeID. ServiceID is read
        /// from the service row rather than the diversion's own column.
        /// </summary>
        public static Diversion ToWCFMini(DATA.EntityDataModel.HIFIS_Diversions ef, Authentication authentication)
        {
            var wcf = new Diversion();

            wcf.DiversionID = ef.DiversionID;
            wcf.OrganizationID = ef.HIFIS_Services.OrganizationID;
            wcf.ServiceID = ef.HIFIS_Services.ServiceID;
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication);
            wcf.ReasonForServiceTypeID = ef.HIFIS_Services.ReasonForServiceTypeID;
            wcf.PrimaryClientID = ef.PrimaryClientID.Value;
            wcf.PrimaryClientFirstName = ef.HIFIS_Clients.HIFIS_People.FirstName;
            wcf.PrimaryClientLastName = ef.HIFIS_Clients.HIFIS_People.LastName;
            wcf.DiversionDateTime = ef.DiversionDateTime;
            wcf.ExpectedDestinationTypeID = ef.ExpectedDestinationTypeID;
            wcf.ScheduledFollowUpDate = ef.ScheduledFollowUpDate;
            wcf.DiversionStatusTypeID = ef.DiversionStatusTypeID.Value;
            // Unlike the full mapping, WorkFlowCompletedYN is not copied even when a step is set.
            if (ef.StepID != null && ef.StepID > 0)
            {
                wcf.StepID = ef.StepID.Value;
            }

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Creates a new diversion graph. The service row comes from GoodsAndServicesMapper, and
        /// program and family link rows are attached as children, so the whole graph is reachable
        /// from the returned entity. AssociatedProgramIDs must be non-null for the program loop
        /// below.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_Diversions ToEFInsert(Diversion wcf, Authentication authentication)
        {
            var newServiceEF = GoodsAndServicesMapper.ToEF(wcf, authentication);
            var newDivertionEF = new DATA.EntityDataModel.HIFIS_Diversions();

            // Goods/Service related fields
            newDivertionEF.PrimaryClientID = wcf.PrimaryClientID;
            // An anonymous diversion keeps its counts and demographics in an HIFIS_Anonymous row.
            // It also overrides the primary client with ID 1, replacing whatever PrimaryClientID
            // the contract carried.
            if (wcf.Anonymous != null)
            {
                if (newDivertionEF.HIFIS_Anonymous == null)
                    newDivertionEF.HIFIS_Anonymous = new DATA.EntityDataModel.HIFIS_Anonymous();
                //Treat an anonymous diversion as client ID = 1
                newDivertionEF.PrimaryClientID = 1;
                newDivertionEF.HIFIS_Anonymous.NoOfAdults = wcf.Anonymous.NoOfAdults;
                newDivertionEF.HIFIS_Anonymous.NoOfChildren = wcf.Anonymous.NoOfChildren;
                newDivertionEF.HIFIS_Anonymous.AgeCategoryTypeID = wcf.Anonymous.AgeCategoryTypeID;
                newDivertionEF.HIFIS_Anonymous.GenderTypeID = wcf.Anonymous.GenderTypeID;
                newDivertionEF.HIFIS_Anonymous.PresumedAboriginalYN = wcf.Anonymous.PresumedAboriginalYN;
                newDivertionEF.HIFIS_Anonymous.ObservedDisability = wcf.Anonymous.ObservedDisability;
            }

            // The service must be attached before the program loop, because the loop adds program
            // rows through newDivertionEF.HIFIS_Services.
            newDivertionEF.HIFIS_Services = newServiceEF;

            // Diversion related fields
            newDivertionEF.DiversionDateTime = wcf.DiversionDateTime;
            newDivertionEF.CaseWorkerID = wcf.CaseWorkerID;
            newDivertionEF.Minutes = wcf.Minutes;
            newDivertionEF.ExpectedDestinationTypeID = wcf.ExpectedDestinationTypeID;
            newDivertionEF.DiversionNextSteps = wcf.DiversionNextSteps;
            newDivertionEF.ScheduledFollowUpDate = wcf.ScheduledFollowUpDate;
            newDivertionEF.DiversionStory = wcf.DiversionStory;
            // Status and step IDs are narrowed to short to fit the entity columns; in an unchecked
            // context, values above 32767 wrap.
            newDivertionEF.DiversionStatusTypeID = (short)wcf.DiversionStatusTypeID;
            newDivertionEF.FinancialAssistanceProvidedYN = wcf.FinancialAssistanceProvidedYN;
            newDivertionEF.HousedSafelyLastNightYN = wcf.HousedSafelyLastNightYN;
            // A step is written only when positive; 0 or less leaves StepID and
            // WorkFlowCompletedYN unset.
            if (wcf.StepID > 0)
            {
                newDivertionEF.WorkFlowCompletedYN = wcf.WorkFlowCompletedYN;
                newDivertionEF.StepID = (short)wcf.StepID;
            }

            // add programs for new diversion
            foreach (var programID in wcf.AssociatedProgramIDs)
            {
                // Each program link starts at the current local time and takes its audit columns
                // from the contract and caller.
                var newProgramEF = new DATA.EntityDataModel.HIFIS_Services_SP_Programs()
                {
                    ProgramServiceProviderID = programID,
                    DateStart = DateTime.Now,
                };
                BaseTableMapper.ToEF(newProgramEF, wcf, authentication);
                newDivertionEF.HIFIS_Services.HIFIS_Services_SP_Programs.Add(newProgramEF);
            }
            //Set base information for new diversion
            BaseTableMapper.ToEF(newDivertionEF, wcf, authentication);

            //Set the collection of people connected to this diversion
            newDivertionEF.HIFIS_Clients_Diversions = wcf.ClientsFamilyIDs == null ? null : ( wcf.ClientsFamilyIDs.Select(c => new DATA.EntityDataModel.HIFIS_Clients_Diversions()
            {
                ClientID = c,
                DiversionID = wcf.DiversionID
            }).ToList());

            // Set base information for collection of people connect to diversion
            BaseTableMapper.ToEF(newDivertionEF.HIFIS_Clients_Diversions, wcf, authentication);

            return newDivertionEF;
        }

        /// <summary>
        /// Writes contract values onto an entity already loaded with its service row and, for
        /// anonymous diversions, its HIFIS_Anonymous row. Returns the same instance it was given.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_Diversions ToEFUpdate(DATA.EntityDataModel.HIFIS_Diversions ef, Diversion wcf, Authentication authentication)
        {
            // Goods/Service related fields
            ef.HIFIS_Services.OrganizationID = wcf.OrganizationID;
            ef.HIFIS_Services.Comments = wcf.Comments;
            ef.HIFIS_Services.NumberOfAdults = wcf.NumberOfAdults;
            ef.HIFIS_Services.NumberOfChildren = wcf.NumberOfChildren;
            // NumberOfPeople is derived, with a missing count treated as zero: 2 adults and null
            // children give 2. The sum is narrowed to short.
            ef.HIFIS_Services.NumberOfPeople = (short)((wcf.NumberOfChildren ?? 0) + (wcf.NumberOfAdults ?? 0));

            // Population fields
            ef.HIFIS_Services.FromReferrerPlaceID = wcf.FromReferrerPlaceID;
            ef.HIFIS_Services.ToReferrerPlaceID = wcf.ToReferrerPlaceID;
            ef.HIFIS_Services.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;

            // Audit columns on the service row are set here, separately from those on the
            // diversion itself, which are set at the end.
            BaseTableMapper.ToEF(ef.HIFIS_Services, wcf, authentication);

            // For a non-anonymous diversion, the primary client and family are taken from the
            // contract. For an anonymous one, only the existing HIFIS_Anonymous row is updated,
            // and the primary client and family links stay as loaded.
            if (wcf.Anonymous == null)
            {
                ef.PrimaryClientID = wcf.PrimaryClientID;

                // The family link collection is replaced with new rows built from
                // ClientsFamilyIDs, not merged with the existing ones.
                ef.HIFIS_Clients_Diversions = wcf.ClientsFamilyIDs == null ? null : (wcf.ClientsFamilyIDs.Select(c => new DATA.EntityDataModel.HIFIS_Clients_Diversions()
                {
                    ClientID = c,
                    DiversionID = wcf.DiversionID
                }).ToList());
                BaseTableMapper.ToEF(ef.HIFIS_Clients_Diversions, wcf, authentication);

                // ClientsFamilyIDs must be non-null here, since both this loop and the Any check
                // below dereference it. Each family member gets a client-service row on the
                // service, flagged "Y" when it is the primary client.
                foreach (var client in wcf.ClientsFamilyIDs)
                {
                    // Rows are added to the existing client-service collection, so earlier rows
                    // stay. With family [5, 7] and primary 5, this adds (5, Y) and (7, N).
                    ef.HIFIS_Services.HIFIS_Client_Services.Add(new DATA.EntityDataModel.HIFIS_Client_Services()
                    {
                        ClientID = client,
                        PrimaryClientYN = client == ef.PrimaryClientID ? "Y" : "N",
                        ServiceID = ef.ServiceID,
                    });
                    // The whole client-service collection, not just the new row, is passed to
                    // BaseTableMapper on each pass.
                    BaseTableMapper.ToEF(ef.HIFIS_Services.HIFIS_Client_Services, wcf, authentication);
                }
                // If the primary client is not among the family IDs, one more row marks it as
                // primary: family [7] with primary 5 adds (7, N) then (5, Y). The if covers only
                // the Add, so the BaseTableMapper call after it runs either way. The int cast
                // needs PrimaryClientID to have a value.
                if (!wcf.ClientsFamilyIDs.Any(c => c == ef.PrimaryClientID))
                ef.HIFIS_Services.HIFIS_Client_Services.Add(new DATA.EntityDataModel.HIFIS_Client_Services()
                {
                    ClientID = (int)ef.PrimaryClientID,
                    PrimaryClientYN = "Y",
                    ServiceID = ef.ServiceID,
                });
                BaseTableMapper.ToEF(ef.HIFIS_Services.HIFIS_Client_Services, wcf, authentication);
            }
            else
            {
                // The loaded entity must already have an HIFIS_Anonymous row; unlike ToEFInsert,
                // none is created here.
                ef.HIFIS_Anonymous.NoOfAdults = wcf.Anonymous.NoOfAdults;
                ef.HIFIS_Anonymous.NoOfChildren = wcf.Anonymous.NoOfChildren;
                ef.HIFIS_Anonymous.GenderTypeID = wcf.Anonymous.GenderTypeID;
                ef.HIFIS_Anonymous.AgeCategoryTypeID = wcf.Anonymous.AgeCategoryTypeID;
                ef.HIFIS_Anonymous.PresumedAboriginalYN = wcf.Anonymous.PresumedAboriginalYN;
                ef.HIFIS_Anonymous.ObservedDisability = wcf.Anonymous.ObservedDisability;
            }
            // Diversion related fields
            ef.DiversionDateTime = wcf.DiversionDateTime;
            ef.CaseWorkerID = wcf.CaseWorkerID;
            ef.Minutes = wcf.Minutes;
            ef.ExpectedDestinationTypeID = wcf.ExpectedDestinationTypeID;
            ef.DiversionNextSteps = wcf.DiversionNextSteps;
            ef.ScheduledFollowUpDate = wcf.ScheduledFollowUpDate;
            ef.DiversionStory = wcf.DiversionStory;
            ef.DiversionStatusTypeID = (short)wcf.DiversionStatusTypeID;
            ef.FinancialAssistanceProvidedYN = wcf.FinancialAssistanceProvidedYN;
            ef.HousedSafelyLastNightYN = wcf.HousedSafelyLastNightYN;
            // As on insert, a step is written only when positive; otherwise the stored step and
            // completion flag are kept.
            if (wcf.StepID > 0)
            {
                ef.StepID = (short)wcf.StepID;
                ef.WorkFlowCompletedYN = wcf.WorkFlowCompletedYN;
            }

            // Audit columns on the diversion row are set last, after all its fields are written.
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Maps a workflow step, picking the display title and description for the caller's
        /// language while also sending both stored variants of each.
        /// </summary>
        public static DiversionWorkFlowSteps ToWCF(DATA.EntityDataModel.HIFIS_DiversionWorkFlowSteps ef, Authentication authentication)
        {
            var wcf = new DiversionWorkFlowSteps()
            {
                StepID = ef.StepID,
                Title = BaseTableMapper.LanguagePicker(ef.TitleE,ef.TitleF, authentication),
                Description = BaseTableMapper.LanguagePicker(ef.DescriptionE,ef.DescriptionF, authentication),
                TitleE = ef.TitleE,
                TitleF = ef.TitleF,
                DescriptionE = ef.DescriptionE,
                DescriptionF = ef.DescriptionF,
            };

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Copies step fields onto the given entity, narrowing StepID to short, and returns that
        /// same entity.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_DiversionWorkFlowSteps ToEFWFSteps(DATA.EntityDataModel.HIFIS_DiversionWorkFlowSteps ef, DiversionWorkFlowSteps wcf, Authentication authentication)
        {
            ef.StepID = (short)wcf.StepID;
            ef.TitleE = wcf.TitleE;
            ef.TitleF = wcf.TitleF;
            ef.DescriptionE = wcf.DescriptionE;
            ef.DescriptionF = wcf.DescriptionF;

            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }
    }
}
