/*
 * Checks that a client's education levels are stored against a school place. The test first
 * creates a school through the place service, which it builds by reflection from an
 * assembly-qualified type name and casts to IPlaceService. It then confirms the school appears in
 * the education service's school dropdown. Next it inserts a completed high-school level and an
 * open college level at that school, edits the college level, removes the high-school level and
 * checks what is left.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J28: education (EducationService).</summary>
    public class J28_EducationTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private EducationService service => new EducationService();

        [Fact]
        public void ClientEducationAtSchoolsIsKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Education");
            // Type.GetType with true throws if the type cannot be resolved, and CreateInstance
            // with true also allows a non-public constructor.
            var places = (IPlaceService)Activator.CreateInstance(Type.GetType("HIFIS.DOMAIN.BusinessServices.PlaceService, HIFIS.DOMAIN", true), true);
            int schoolID = Convert.ToInt32(places.InsertPlace(new Place { Name = "J28 High School", PlaceTypeID = 1, ActiveYN = "Y",
                Address = new Address { AddressLn1 = "1 J28 Road", CountryID = 2, MetaDataSearch = "1 j28 road" } }, auth).ObjectID);
            short highSchool = 2, college = 3;  // seeded education levels
            // The dropdown value is converted to int and matched on both ID and label, so the new
            // school must be listed under the name it was given.
            Assert.Contains(service.GetListDropdownSchool(auth), i => Convert.ToInt32(i.Value) == schoolID && i.Label == "J28 High School");

            WCFValidationResult inserted = service.Insert(new ClientEducationLevel { ClientID = clientID, PlaceID = schoolID, EducationLevelTypeID = highSchool,
                DateStart = new DateTime(1995, 9, 1), DateEnd = new DateTime(1998, 6, 30), CompletedYN = true, Comments = "Diploma" }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            Assert.True(service.Insert(new ClientEducationLevel { ClientID = clientID, PlaceID = schoolID, EducationLevelTypeID = college,
                DateStart = new DateTime(1999, 9, 1) }, auth).Success);

            // Sorting by DateStart puts the 1995 high-school row before the 1999 college row,
            // which fixes indexes 0 and 1 for the steps that follow.
            var levels = service.GetList(clientID, auth).OrderBy(l => l.DateStart).ToList();
            Assert.Equal(new[] { "High School", "College" }, levels.Select(l => l.EducationLevelTypeName));
            Assert.All(levels, l => Assert.Equal("J28 High School", l.SchoolName));
            // CompletedYN was not set on the college insert, so it reads back as false.
            Assert.Equal(new[] { true, false }, levels.Select(l => l.CompletedYN));

            ClientEducationLevel level = service.Get(levels[1].ClientEducationLevelID, auth);
            level.DateEnd = new DateTime(2000, 4, 30);
            level.Comments = "Left early";
            Assert.True(service.Update(level, auth).Success);
            level = service.Get(level.ClientEducationLevelID, auth);
            Assert.Equal("Left early", level.Comments);
            Assert.Equal(new DateTime(2000, 4, 30), level.DateEnd);

            // levels[0] is the high-school row, so after it is removed only the college level
            // remains.
            Assert.True(service.Remove(levels[0].ClientEducationLevelID, auth).Success);
            Assert.Equal(new[] { "College" }, service.GetList(clientID, auth).Select(l => l.EducationLevelTypeName));
        }
    }
}
