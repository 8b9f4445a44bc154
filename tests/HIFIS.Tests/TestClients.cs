/*
 * Creates clients through ClientService.InsertVitals with a full set of vital fields. If no client
 * ID comes back, the calling test fails with the service's validation messages. A client's
 * PersonID is read straight from the entity context.
 */
using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>
    /// Clients made the way the web front end makes them: ClientService.InsertVitals with the fields its form requires.
    /// </summary>
    public static class TestClients
    {
        public static int Create(Authentication auth, string lastName)
        {
            // Passes the first name "Test" and takes the full overload's defaults: gender type 1,
            // age 35.
            return Create(auth, "Test", lastName);
        }

        public static int Create(Authentication auth, string firstName, string lastName, short genderTypeID = 1, int age = 35)
        {
            // DOB is set age years and ten more days back. With age 35 the client is then 35
            // whichever day the test runs, since no birthday falls on or near today.
            var vitals = new ClientVitals
            {
                FirstName = firstName,
                LastName = lastName,
                GenderTypeID = genderTypeID,
                ClientStateTypeID = 1,
                DOB = DateTime.Today.AddYears(-age).AddDays(-10),
                CitizenshipTypeID = 1,
                AboriginalIndicatorID = 2,
                VeteranStateID = 4,
                IsStealthYN = "N",
                DisabilityYN = "N",
                MedicAlertYN = "N",
                InfoVerifiedYN = "N",
                ClientHousingStatusTypeID = 2,
                ClientRacialIdentitiesTypeID = new List<short> { 11 }
            };
            WCFValidationResult result = new ClientService().InsertVitals(vitals, auth);
            // A refused insert leaves ObjectID without an int, so the test stops here with the
            // joined messages instead of failing on the cast below.
            Assert.True(result.ObjectID is int, "client not created: " + string.Join("; ", result.ValidationMessages));
            return (int)result.ObjectID;
        }

        /// <summary>The PersonID of a client (HIFIS_Clients.PersonID).</summary>
        public static int PersonID(Authentication auth, int clientID)
        {
            // Each call opens its own context and disposes it, looking the client up by primary
            // key.
            using (var context = new HIFIS.DATA.EntityDataModel.HIFISEntities())
                return context.HIFIS_Clients.Find(clientID).PersonID;
        }
    }
}
