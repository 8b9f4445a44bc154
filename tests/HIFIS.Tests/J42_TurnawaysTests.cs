/*
 * Checks the turnaway service. It inserts turnaways with and without family members and with a
 * referral to a place, then lists them by client, reads, updates and removes them, and reads back
 * an anonymous turnaway. The private Turnaway helper builds each record with the same reason,
 * organization and a time five minutes back, and the tests change only what they check. A sign-in,
 * clients and a place in region 2 come from TestSession, TestClients and
 * J24_PlacesTests.PlaceInRegion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J42: turnaways (TurnawaysService).</summary>
    public class J42_TurnawaysTests
    {
        // A new service object for every call, as the host makes them.
        private TurnawaysService service => new TurnawaysService();

        [Fact]
        public void TurnawaysAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Turnaway");
            int memberID = TestClients.Create(auth, "Turnawaymember");

            // One turnaway carries a family member and the other carries none. The checks below
            // tell them apart by ClientsFamily.Count, 1 against 0.
            WCFValidationResult family = service.Insert(Turnaway(clientID, new List<int> { memberID }, "No bed left for two"), auth);
            Turnaway referred = Turnaway(clientID, new List<int>(), "No bed left");
            // The place lies in region 2, which the list must then report as ToReferrerGeoID.
            referred.ToReferrerPlaceID = J24_PlacesTests.PlaceInRegion(auth, "J42 Hostel", 2);
            WCFValidationResult single = service.Insert(referred, auth);
            Assert.True(family.Success, string.Join(" | ", family.ValidationMessages));
            Assert.True(single.Success, string.Join(" | ", single.ValidationMessages));

            var filter = new TurnawayFilters { ClientID = clientID };
            // Both turnaways share a newly created primary client, so filtering by that client
            // gives exactly 2.
            Assert.Equal(2, service.GetList(auth, filter).Count);
            // referred to a place (and from none): the list gives the place's region
            Assert.Equal((short)2, service.GetList(auth, filter).Single(t => t.ClientsFamily.Count == 0).ToReferrerGeoID);
            // The list entry only supplies the ID; Get then reads the full record of the turnaway
            // that has one family member.
            Turnaway read = service.Get(service.GetList(auth, filter).Single(t => t.ClientsFamily.Count == 1).TurnawayID, auth);
            Assert.Equal("No bed left for two", read.Comments);
            // The single name passed to TestClients.Create is expected back as the primary
            // client's last name.
            Assert.Equal("Turnaway", read.PrimaryClientLastName);
            Assert.Equal(memberID, read.ClientsFamily.Single().ClientID);
            // Reason type 1, set by the helper, reads back as "No Bed Available".
            Assert.Equal("No Bed Available", read.ReasonForTA);

            read.Comments = "No bed left, referred";
            // The number of adults goes from the helper's 1 to 2, so the read-back shows that the
            // update was stored.
            read.NumberOfAdults = 2;
            read.ClientsFamilyIDs = null;  // no family list: the family is emptied
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join(" | ", updated.ValidationMessages));
            read = service.Get(read.TurnawayID, auth);
            Assert.Equal("No bed left, referred", read.Comments);
            Assert.Equal((short)2, read.NumberOfAdults);
            Assert.Empty(read.ClientsFamily);

            // After removal only the referred turnaway is left, and each remaining entry is read
            // with Get so its comments can be compared.
            Assert.True(service.Remove(read.TurnawayID, auth).Success);
            Assert.Equal(new[] { "No bed left" }, service.GetList(auth, filter).Select(t => service.Get(t.TurnawayID, auth).Comments));
        }

        [Fact]
        public void AnonymousTurnawayIsReadBack()
        {
            Authentication auth = TestSession.SignIn();
            // A null client and a null family leave the turnaway with no primary client of its
            // own.
            Turnaway anonymous = Turnaway(null, null, "Walk-in turned away");  // no family list
            anonymous.Anonymous = new Anonymous { NoOfAdults = 1, NoOfChildren = 1, GenderTypeID = 2, AgeCategoryTypeID = 1, PresumedAboriginalYN = "N" };
            Assert.True(service.Insert(anonymous, auth).Success);

            // the rules file an anonymous turnaway under the anonymous walk-in client (ClientID 1), who has no date of birth
            Turnaway read = service.Get(service.GetList(auth, new TurnawayFilters { ClientID = 1 }).Max(t => t.TurnawayID), auth);
            Assert.Equal("Walk-in turned away", read.Comments);
            Assert.Null(read.PrimaryClientDOB);
            // NoOfChildren 1 from the Anonymous block is read back as a short.
            Assert.Equal((short)1, read.Anonymous.NoOfChildren);
        }

        /// <summary>
        /// Every turnaway gets reason 1, organization 1, one adult and no children, with a time
        /// five minutes in the past; callers overwrite only the client, family and comments.
        /// </summary>
        private static Turnaway Turnaway(int? clientID, List<int> familyIDs, string comments)
        {
            return new Turnaway { PrimaryClientID = clientID, ClientsFamilyIDs = familyIDs, EffectiveDateAndTime = DateTime.Now.AddMinutes(-5),
                ReasonsForTurnawayTypeID = 1, OrganizationID = 1, OnBehalfOfID = 1, NumberOfAdults = 1, NumberOfChildren = 0, Comments = comments };
        }
    }
}
