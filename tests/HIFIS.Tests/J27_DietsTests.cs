/*
 * Checks a client's diet records through insert, list, get, update and remove on a single service.
 * Two diets are inserted with different categories, and the list is sorted by category so that the
 * first row is the avoided one. That row is then edited and removed, and the other diet must still
 * remain.
 */
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J27: diets (DietService).</summary>
    public class J27_DietsTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private DietService service => new DietService();

        [Fact]
        public void ClientDietsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Diets");

            WCFValidationResult inserted = service.Insert(new Diet { ClientID = clientID, DietCategoryTypeID = 2, DietFoodItemTypeID = 7, AvoidedDietYN = true, ActiveYN = true }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            Assert.True(service.Insert(new Diet { ClientID = clientID, DietCategoryTypeID = 3, DietFoodItemTypeID = 1, ActiveYN = true }, auth).Success);

            // Ordering by category puts category 2 first, so index 0 is the diet inserted with
            // AvoidedDietYN true and food item 7.
            var diets = service.GetList(clientID, auth).OrderBy(d => d.DietCategoryTypeID).ToList();
            Assert.Equal(new short[] { 2, 3 }, diets.Select(d => d.DietCategoryTypeID));
            // The second diet never set AvoidedDietYN, so it is expected to read back as false.
            Assert.Equal(new[] { true, false }, diets.Select(d => d.AvoidedDietYN));

            Diet diet = service.Get(diets[0].DietID, auth);
            Assert.Equal(7, diet.DietFoodItemTypeID);
            diet.ActiveYN = false;
            diet.DietFoodItemTypeID = 8;
            Assert.True(service.Update(diet, auth).Success);
            // The diet is fetched again after Update, so the asserts check stored values rather
            // than the object that was edited locally.
            diet = service.Get(diet.DietID, auth);
            Assert.False(diet.ActiveYN);
            Assert.Equal(8, diet.DietFoodItemTypeID);

            Assert.True(service.Remove(diet.DietID, auth).Success);
            // Only the category 3 diet remains, which shows that Remove took out just the row it
            // was given.
            Assert.Equal(new short[] { 3 }, service.GetList(clientID, auth).Select(d => d.DietCategoryTypeID));
        }
    }
}
