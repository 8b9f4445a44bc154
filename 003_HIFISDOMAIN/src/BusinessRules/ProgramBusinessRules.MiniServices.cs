/*
 * Reads service records with their clients, programs and payments and turns them into MiniService
 * contract objects. GetList narrows the service query with applyFilters, projects only the needed
 * columns into anonymous shapes, runs the query once with ToList, and then copies each row into
 * MiniService, ClientReadOnlyVitals, Program and Payment objects. Flags on the filter decide which
 * nested lists are filled, and the authentication picks the language of names and the user for the
 * organization check.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ProgramBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Returns one MiniService per service row left after filtering; nested lists that the
        /// filter flags switch off come back empty.
        /// </summary>
        public List<MiniService> GetList(MiniServiceFilter filters, Authentication authentication)
        {
            var uow = UnitOfWork;
            var progRepo = new DataRepository<HIFIS_Services>(uow);
            // applyFilters receives both the filters and the caller's authentication, so any
            // narrowing by caller happens before the projection below.
            var bigQuery = applyFilters(progRepo.Get(), filters, authentication);
            // The nested Where clauses on GetClientData, GetProgramData and GetPaymentData test a
            // constant flag, so a false flag yields an empty collection for every service. With
            // ProgramID = 5, only program links whose ProgramID is 5 stay, and null keeps them
            // all. That filter trims only the nested list and does not drop the service itself.
            // ToList runs the whole projection as one query before any mapping.
            var programs = bigQuery
                .Select(s => new
                {
                    s.ServiceID,
                    s.ServiceTypeID,
                    s.DateStart,
                    s.DateEnd,
                    s.OrganizationID,

                    Clients =
                    s.HIFIS_Client_Services.Where(t => filters.GetClientData).Select(cs => new
                    {
                        cs.ClientID,
                        cs.HIFIS_Clients.PersonID,
                        cs.HIFIS_Clients.HIFIS_People.FirstName,
                        cs.HIFIS_Clients.HIFIS_People.LastName,
                        cs.HIFIS_Clients.HIFIS_People.GenderTypeID
                    }),

                    Programs = s.HIFIS_Services_SP_Programs.Where(t => filters.GetProgramData).Where(p => filters.ProgramID != null ? (long)p.HIFIS_Program_ServiceProviders.ProgramID == filters.ProgramID : true).Select(sp => new
                    {
                        ServiceProgramID = sp.ServicesSPProgramsID,
                        sp.HIFIS_Program_ServiceProviders.ProgramID,
                        sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.ProgramTypeID,
                        ProgramTypeNameE = sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.HIFIS_ProgramTypes.NameE,
                        ProgramTypeNameF = sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.HIFIS_ProgramTypes.NameF,
                        sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.Name,
                        sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.HIFIS_Organizations,
                        OwnerPrivacy = sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.HIFIS_Organizations.PrivacyYN,
                        OwnerUserRelated = sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.HIFIS_Organizations.HIFIS_User_Organization.Any(y => y.UserId == authentication.userID && y.OrganizationID == sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.HIFIS_Organizations.OrganizationID),
                        sp.HIFIS_Program_ServiceProviders.HIFIS_Programs.OwnerOrgID,
                        sp.DateStart,
                        sp.DateEnd,

                        Payments = sp.HIFIS_Services_Programs_Payment.Where(t => filters.GetPaymentData).Select(spp => new
                        {
                            spp.ServiceProgramPaymentID,
                            spp.ServicesSPProgramsID,
                            spp.DateStart,
                            spp.DateEnd,
                            spp.Amount,
                            PaymentMethodTypeID = spp.PaymentMethodType,
                            spp.PaymentDate,
                            spp.Receipt,
                            spp.Comments,
                            PaymentMethodNameE = spp.HIFIS_PaymentMethodTypes.NameE,
                            PaymentMethodNameF = spp.HIFIS_PaymentMethodTypes.NameF
                        })
                    })
                })

                .ToList();

            var miniServices = new List<MiniService>();
            // The mapping works only on the materialized rows, so no further database queries are
            // made inside these loops.
            foreach (var p in programs)
            {
                var currentService = new MiniService()
                {
                    ServiceID = p.ServiceID,
                    ServiceTypeID = p.ServiceTypeID,
                    DateStart = p.DateStart,
                    DateEnd = p.DateEnd,
                };

                // Clients keep the order in which the projection returned them.
                foreach (var client in p.Clients)
                {
                    currentService.Clients.Add(new ClientReadOnlyVitals()
                    {
                        ClientID = client.ClientID,
                        PersonID = client.PersonID,
                        FirstName = client.FirstName,
                        LastName = client.LastName,
                        GenderID = client.GenderTypeID,
                    });
                }

                foreach (var program in p.Programs)
                {
                    // A null program-link start date falls back to DateTime.Now at mapping time,
                    // so the same record can show different start dates on different calls. The
                    // mandatory flag uses the parent service's type and organization, so every
                    // program under one service gets the same value, though it is computed once
                    // per program.
                    var currentProgram = new Program()
                    {
                        ProgramID = program.ProgramID,
                        ServiceProgramID = program.ServiceProgramID,
                        ProgramTypeID = program.ProgramTypeID,
                        ProgramTypeName = BaseTableMapper.LanguagePicker(program.ProgramTypeNameE, program.ProgramTypeNameF, authentication),
                        Name = program.Name,
                        OwnerOrgName = BaseTableMapper.OrgName(program.HIFIS_Organizations, authentication),
                        OwnerOrgID = program.OwnerOrgID,
                        DateStart = (DateTime)(program.DateStart != null ? program.DateStart : DateTime.Now),
                        DateEnd = program.DateEnd,
                        mandatory = CheckIfProgramMandatory(p.ServiceTypeID, p.OrganizationID)
                    };

                    // This loop runs zero times when GetPaymentData is false, leaving the
                    // program's Payments list empty.
                    foreach (var payment in program.Payments)
                    {
                        currentProgram.Payments.Add(new Payment()
                        {
                            ServiceProgramPaymentID = payment.ServiceProgramPaymentID,
                            ServicesSPProgramsID = payment.ServicesSPProgramsID,
                            DateStart = payment.DateStart,
                            DateEnd = payment.DateEnd,
                            Amount = payment.Amount,
                            PaymentMethodTypeID = payment.PaymentMethodTypeID,
                            PaymentDate = payment.PaymentDate,
                            ReceiptNumber = payment.Receipt,
                            Comments = payment.Comments,
                            PaymentMethodName = BaseTableMapper.LanguagePicker(payment.PaymentMethodNameE, payment.PaymentMethodNameF, authentication),
                        });
                    }

                    // A program is added only after its payments are attached, so every finished
                    // program already holds its payments.
                    currentService.Programs.Add(currentProgram);
                }

                miniServices.Add(currentService);
            }
            // The result is an empty list, not null, when no service matches.
            return miniServices;
        }
    }
}
