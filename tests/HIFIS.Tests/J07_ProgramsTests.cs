/*
 * Tests the program service in two scenarios against seeded data. The first creates a funding
 * program, attaches organization 1 as its service provider, makes it the default, updates the
 * attachment and the program, and manages fixed costs. The second links a program to a service row
 * written straight through the entity model, then adds, edits and removes a payment and the
 * service-program link. NewProgram and Subscribe build the shared fixtures and return their ids
 * after asserting success. Later steps depend on those ids and on order; for example, the
 * duplicate attachment is rejected only while the first one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J7: funding programs, their service providers, fixed costs, the programs of services and their payments (ProgramService).</summary>
    public class J07_ProgramsTests
    {
        // a new service object per call, as the host makes one per call
        private static ProgramService service => new ProgramService();
        /// <summary>
        /// xUnit creates a new instance for each test, so each test signs in once.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// Goods (31) sorts before Other (37), which is why the ordered asserts list Goods first.
        /// </summary>
        private const short Other = 37, Goods = 31;

        // seeded program type and payment method (006_HIFISDATA/sql/zz_seed.sql)
        private const short Federal = 1, Cheque = 2;

        /// <summary>
        /// Creates an active program owned by org 1 that started 30 days ago and lists both service
        /// types. It asserts success and an int id before casting.
        /// </summary>
        private int NewProgram(string name)
        {
            var program = new Program { ProgramTypeID = Federal, Name = name, DateStart = DateTime.Today.AddDays(-30), IsActive = true, OwnerOrgID = 1,
                MaxFundingPerPeriod = 10000, MaxBedsPerPeriod = 10, ServiceTypeIDs = new List<short> { Other, Goods } };
            WCFValidationResult inserted = service.Insert(program, auth);
            Assert.True(inserted.Success && inserted.ObjectID is int, string.Join("; ", inserted.ValidationMessages));
            return (int)inserted.ObjectID;
        }

        /// <summary>
        /// Attaches org 1 to the program from 10 days ago, with limits below the program's (5 beds
        /// and 5000 against 10 and 10000). The assert requires empty validation messages as well as
        /// success.
        /// </summary>
        private int Subscribe(int programID)
        {
            WCFValidationResult attached = service.InsertServiceProviderProgram(new List<ProgramServiceProvider> { new ProgramServiceProvider {
                ProgramID = programID, OrganizationID = 1, DateStart = DateTime.Today.AddDays(-10), MaxBedsPerPeriod = 5, MaxFundingPerPeriod = 5000 } }, auth);
            Assert.True(attached.Success && attached.ObjectID is int && attached.ValidationMessages.Count == 0, string.Join("; ", attached.ValidationMessages));
            return (int)attached.ObjectID;
        }

        [Fact]
        public void ProgramIsInsertedAttachedUpdatedAndCosted()
        {
            int programID = NewProgram("J07 Housing First");
            // A second program, so that GetPrograms has to return more than one.
            NewProgram("J07 Rent Bank");

            Program program = service.GetProgram(programID, auth);
            Assert.Equal("J07 Housing First", program.Name);
            // Sorts before comparing, so the order in which the types come back does not matter.
            Assert.Equal(new short[] { Goods, Other }, program.ServiceTypeIDs.OrderBy(s => s).ToArray());
            List<string> names = service.GetPrograms(1, auth, false, true).Select(p => p.Name).ToList();
            Assert.Contains("J07 Housing First", names);
            Assert.Contains("J07 Rent Bank", names);

            int providerID = Subscribe(programID);
            Assert.Equal(1, service.GetProgramsAttachedServiceProviders(programID, auth).Single().OrganizationID);
            ProgramServiceProvider provider = service.GetServiceProvidersAttchmentInfo(providerID, auth);
            // The attachment carries the program's two service types. The cast makes the expected
            // array an int[], so it can be compared with ProgramServiceTypes.
            Assert.Equal(new[] { (int)Goods, Other }, provider.ProgramServiceTypes.OrderBy(s => s).ToArray());
            // The active attachments for service type Other in org 1 include this program, under
            // its name.
            Assert.Equal("J07 Housing First", service.GetActiveServiceProviderProgramsByServiceTypeID(auth, Other, 1).Single(p => p.ProgramID == programID).ProgramName);

            // a service provider is attached once while the attachment lasts (the rules answer "d")
            WCFValidationResult tooMany = service.InsertServiceProviderProgram(new List<ProgramServiceProvider> { new ProgramServiceProvider {
                ProgramID = programID, OrganizationID = 1, DateStart = DateTime.Today } }, auth);
            // A second attachment of the same organization while the first one lasts is rejected.
            // The comparison is with the exact single message.
            Assert.Equal(new[] { "d" }, tooMany.ValidationMessages);

            // Marks the attachment as the default for Other. Both reads show it as "Y" in
            // ProgramServiceValues, keyed by service type.
            Assert.True(service.MakeDefaultServiceProviderProgram(providerID, Other, auth).Success);
            Assert.Equal("Y", service.GetServiceProvidersAttchmentInfo(providerID, auth).ProgramServiceValues[Other]);
            Assert.Equal("Y", service.GetPrograms(1, auth, true, true).Single(p => p.ProgramID == programID).ServiceProviders.Single().ProgramServiceValues[Other]);

            // Edits the object returned by GetServiceProvidersAttchmentInfo and sends it back
            // unchanged otherwise.
            provider.MaxBedsPerPeriod = 6;
            provider.Comments = "J07 six beds";
            Assert.True(service.UpdateServiceProviderProgram(provider, auth).Success);
            Assert.Equal("J07 six beds", service.GetServiceProvidersAttchmentInfo(providerID, auth).Comments);

            // a program keeps the service types it still lists
            program.Name = "J07 Housing First Plus";
            // Drops Goods. After the update only Other remains on the program.
            program.ServiceTypeIDs = new List<short> { Other };
            WCFValidationResult updated = service.Update(program, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Program changed = service.GetProgram(programID, auth);
            Assert.Equal("J07 Housing First Plus", changed.Name);
            Assert.Equal(new[] { Other }, changed.ServiceTypeIDs.ToArray());

            // The first cost names an owner org and the second does not. The list is sorted by
            // description before it is compared.
            WCFValidationResult cost = service.InsertFixedCost(new ProgramFixedCost { ProgramID = programID, Description = "J07 rent", Amount = 1200, ShowOnReports = true, OwnerOrgID = 1 }, auth);
            Assert.True(cost.Success, string.Join("; ", cost.ValidationMessages));
            service.InsertFixedCost(new ProgramFixedCost { ProgramID = programID, Description = "J07 heat", Amount = 80, ShowOnReports = false }, auth);
            Assert.Equal(new[] { "J07 heat", "J07 rent" }, service.GetFixedCosts(programID, auth).Select(c => c.Description).OrderBy(d => d).ToArray());
            ProgramFixedCost rent = service.GetFixedCost((int)cost.ObjectID, auth);
            rent.Amount = 1250;
            Assert.True(service.UpdateFixedCost(rent, auth).Success);
            Assert.Equal(1250, service.GetFixedCost(rent.ProgramFixedCostID, auth).Amount);
            // After the rent cost is removed, heat is the only cost left.
            Assert.True(service.RemoveFixedCost(rent.ProgramFixedCostID, auth).Success);
            Assert.Equal("J07 heat", service.GetFixedCosts(programID, auth).Single().Description);

            // Once the attachment is removed, the program drops out of the active lookup by
            // service type.
            Assert.True(service.RemoveServiceProviderProgram(providerID, auth).Success);
            Assert.DoesNotContain(service.GetActiveServiceProviderProgramsByServiceTypeID(auth, Other, 1), p => p.ProgramID == programID);
        }

        [Fact]
        public void ServiceProgramsAndPaymentsAreKept()
        {
            int programID = NewProgram("J07 Food Fund");
            // Attaches org 1, the same organization as the service row created by NewService.
            Subscribe(programID);
            long serviceID = NewService();

            Assert.True(service.AddServicePrograms(new List<ServiceProgram> { new ServiceProgram { ServiceID = serviceID, ProgramID = programID, DateStart = DateTime.Today } }, auth).Success);
            Assert.Equal(new[] { programID }, service.GetServiceProgramIDs(serviceID, auth));
            // Filters by program, sorts by the "Service" column and takes page 0 of size 10. The
            // new service is the only one attached.
            PagedList<MiniService> attached = service.GetProgramsAttachedServices(new MiniServiceFilter { ProgramID = programID, OrderColumn = "Service", OrderDescending = false }, new Pagination { Page = 0, Take = 10 }, auth);
            Assert.Equal(serviceID, attached.List.Single().ServiceID);

            // Pays by the seeded Cheque method, which GetPayment returns below by its name.
            Assert.True(service.AddPayment(new Payment { ServiceID = serviceID, ProgramID = programID, DateStart = DateTime.Today, DateEnd = DateTime.Today.AddDays(30),
                Amount = 250, PaymentMethodTypeID = Cheque, PaymentDate = DateTime.Today, ReceiptNumber = "J07-1" }, auth).Success);
            // The payment's id is found by listing the service with its program and payment data.
            MiniService withPayments = service.GetList(new MiniServiceFilter { ServiceID = serviceID, GetProgramData = true, GetPaymentData = true }, auth).Single();
            Program serviceProgram = withPayments.Programs.Single();
            Payment payment = service.GetPayment(serviceProgram.Payments.Single().ServiceProgramPaymentID, auth);
            Assert.Equal(250, payment.Amount);
            Assert.Equal("Cheque", payment.PaymentMethodName);

            payment.Amount = 300;
            Assert.True(service.EditPayment(payment, auth).Success);
            Assert.Equal(300, service.GetPayment(payment.ServiceProgramPaymentID, auth).Amount);
            Assert.True(service.RemovePayment(payment.ServiceProgramPaymentID, auth).Success);

            ServiceProgram sp = service.GetServiceProgram(serviceProgram.ServiceProgramID, auth);
            // The ID is copied from the listed service program onto the object before the edit.
            sp.ServiceProgramID = serviceProgram.ServiceProgramID;
            sp.DateEnd = DateTime.Today.AddDays(5);
            Assert.True(service.EditServiceProgram(sp, auth).Success);
            Assert.Equal(DateTime.Today.AddDays(5), service.GetServiceProgram(serviceProgram.ServiceProgramID, auth).DateEnd);

            // RemoveFromService unlinks by service and program id. UpdateServicePrograms then sets
            // the list back to that one program.
            Assert.True(service.RemoveFromService(serviceID, programID, auth).Success);
            Assert.Empty(service.GetServiceProgramIDs(serviceID, auth));
            Assert.True(service.UpdateServicePrograms(serviceID, new List<int> { programID }, auth).Success);
            Assert.Equal(new[] { programID }, service.GetServiceProgramIDs(serviceID, auth));
        }

        /// <summary>A service of type "Other" in organization 1 (the record that programs and payments attach to).</summary>
        private static long NewService()
        {
            // Writes the row directly and fills the audit columns with user 1. SaveChanges assigns
            // ServiceID, which is returned, and the using block disposes the context.
            using (var context = new HIFISEntities())
            {
                var svc = new HIFIS_Services { ServiceTypeID = Other, OrganizationID = 1, DateStart = DateTime.Today.AddDays(-1),
                    CreatedBy = 1, CreatedDate = DateTime.Now, LastUpdatedBy = 1, LastUpdatedDate = DateTime.Now };
                context.HIFIS_Services.Add(svc);
                context.SaveChanges();
                return svc.ServiceID;
            }
        }
    }
}
