/*
 * Builds a housing continuum with categories of house types, then renames, reorders and removes
 * them, reading each change back through the same service. House types come from the J53 helper so
 * that each category can claim its own. A type claimed by one category is no longer offered to the
 * other categories. The test ends on the seeded Reaching Home continuum, whose categories are only
 * given a roll-up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J57: housing continuums and their categories of house types (ContinuumService).</summary>
    public class J57_ContinuumTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static ContinuumService Service => new ContinuumService();
        /// <summary>
        /// Each test instance signs in once, and every call below passes this authentication.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// Fails with the validation messages joined, so a rejected save shows its reasons.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void ContinuumWithCategoriesIsKeptOrderedAndRemoved()
        {
            // Three new house types: shelter and rooming go to one category each, and owned stays
            // unclaimed for the availability check.
            short shelter = J53_HousingUnitsTests.HouseType(auth, "J57 Shelter");
            short rooming = J53_HousingUnitsTests.HouseType(auth, "J57 Rooming");
            short owned = J53_HousingUnitsTests.HouseType(auth, "J57 Owned");

            WCFValidationResult inserted = Service.Insert(new Continuum { Name = "J57 Continuum", OwnerOrganizationID = 1 }, auth);
            Ok(inserted);
            // ObjectID carries the new key and is unboxed as an int here.
            int continuumID = (int)inserted.ObjectID;
            var categoryIDs = new List<int>();
            // Categories are inserted in this order, which is the Sequence order the read-back
            // expects.
            foreach (var (name, type) in new[] { ("Street", shelter), ("Rooms", rooming) })
            {
                WCFValidationResult category = Service.InsertCategory(new ContinuumCategory { ContinuumID = continuumID, Name = name,
                    SelectedHousingTypes = new List<short> { type } }, auth);
                Ok(category);
                categoryIDs.Add((int)category.ObjectID);
            }

            Continuum continuum = Service.Get(continuumID, auth);
            Assert.Equal("J57 Continuum", continuum.Name);
            Assert.Equal(new[] { "Street", "Rooms" }, continuum.Categories.OrderBy(c => c.Sequence).Select(c => c.Name));
            Assert.Contains(Service.GetList(null, auth), c => c.ContinuumID == continuumID);
            Assert.Equal(2, Service.GetCategoryList(continuumID, null, auth).Count);
            ContinuumCategory street = Service.GetCategory(categoryIDs[0], auth);
            Assert.Equal("J57 Shelter", street.HousingTypes[shelter]);
            // The types available to the Street category leave out rooming, which Rooms holds, but
            // keep Street's own shelter and the unclaimed owned.
            List<int> available = Service.GetAvailableHousingTypes(continuumID, categoryIDs[0], auth).Select(t => t.ID).ToList();
            Assert.Contains(shelter, available);
            Assert.Contains(owned, available);
            Assert.DoesNotContain(rooming, available);

            street.Name = "Street and shelters";
            street.SelectedHousingTypes = new List<short> { shelter, owned };
            Ok(Service.UpdateCategory(street, auth));
            // The selection is replaced, not added to; the expected array puts shelter first, so
            // it relies on shelter having the lower ID.
            Assert.Equal(new[] { shelter, owned }, Service.GetCategory(categoryIDs[0], auth).HousingTypes.Keys.OrderBy(k => k));

            continuum = Service.Get(continuumID, auth);
            // Swapping the two sequences and saving them with OrderCategories reorders the
            // categories; Update then saves the new name, and the read-back shows both changes
            // kept.
            continuum.Categories.Single(c => c.ContinuumCategoryID == categoryIDs[0]).Sequence = 2;
            continuum.Categories.Single(c => c.ContinuumCategoryID == categoryIDs[1]).Sequence = 1;
            Ok(Service.OrderCategories(continuum, auth));
            continuum.Name = "J57 Renamed";
            Ok(Service.Update(continuum, auth));
            continuum = Service.Get(continuumID, auth);
            Assert.Equal("J57 Renamed", continuum.Name);
            Assert.Equal(new[] { "Rooms", "Street and shelters" }, continuum.Categories.OrderBy(c => c.Sequence).Select(c => c.Name));

            Ok(Service.RemoveCategory(categoryIDs[1], auth));
            Assert.Equal(new[] { categoryIDs[0] }, Service.GetCategoryList(continuumID, null, auth).Select(c => c.ContinuumCategoryID));
            // The continuum is removed while one category still belongs to it.
            Ok(Service.Remove(continuumID, auth));
            Assert.DoesNotContain(Service.GetList(null, auth), c => c.ContinuumID == continuumID);

            // The Reaching Home continuum of the seed: its categories take a roll-up only
            Continuum reachingHome = Service.GetReachingHomeContinuum(auth);
            // The seed holds exactly these four categories, in this sequence order.
            Assert.Equal(new[] { "Homeless", "Transitional", "Housed", "Public Institution" }, reachingHome.Categories.OrderBy(c => c.Sequence).Select(c => c.Name));
            ContinuumCategory homeless = reachingHome.Categories.Single(c => c.Sequence == 1);
            // A roll-up set on a seeded category is saved and read back.
            homeless.RollupID = 2;
            Ok(Service.UpdateCategory(homeless, auth));
            Assert.Equal(2, Service.GetCategory(homeless.ContinuumCategoryID, auth).RollupID);
        }
    }
}
