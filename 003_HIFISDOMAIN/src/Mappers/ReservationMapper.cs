/*
 * Converts between the service's WCF Stay contract and the reservation and room-bed history
 * database entities, in both directions. The two ToEF methods copy stay fields onto an entity the
 * caller supplies and return that same entity. ToWCF builds a Stay from a reservation by walking
 * its linked service, places, addresses and room-bed history. Each method calls a BaseTableMapper
 * method as its last step before returning.
 */
using System;
using System.Linq;

using HIFIS.DATA.EntityDataModel;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;

using System.Diagnostics.Contracts;
/// This Module Maps Database Model Entity Objects to Respective WCF Objects
///
/// Naming Convention:   <[Database Table Name] To [WCF Object Name]>

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Extension methods, so a call reads as entity.ToEF(stay, auth) or reservation.ToWCF(auth).
    /// </summary>
    public static class ReservationMapper
    {

        // WCF.Stay --> HIFIS_Reservations
        public static HIFIS_Reservations ToEF(this HIFIS_Reservations resEntity, WCF.Stay stay, WCF.Authentication authentication)
        {
            resEntity.ServiceID = stay.ServiceID;
            resEntity.DateStart = stay.DateStart;
            resEntity.DateEnd = stay.DateEnd;
            resEntity.ExpectedDepartureDate = stay.ExpectedBookOutDate;
            resEntity.LatePassTime = stay.LatePassTime;
            resEntity.WakeUpTime = stay.WakeUpTime;
            // The flag is stored as a "Y"/"N" string; ToWCF reads it back by comparing with "Y"
            // only.
            resEntity.IntoxicationYN = (stay.IsIntoxicated ? "Y" : "N");
            resEntity.ReservationStatusID = stay.ReservationStatusTypeID;
            resEntity.ReasonForDischargeID = stay.ReasonForDischargeTypeID;

            // Runs after the table-specific fields, so any field it also writes takes its value,
            // not the ones set above.
            BaseTableMapper.ToEF(resEntity, stay, authentication);

            return resEntity;
        }

        // WCF.Stay --> HIFIS_StaysRoomBedsHistory
        public static HIFIS_StaysRoomBedsHistory ToEF_Room_Bed(this HIFIS_StaysRoomBedsHistory roomBedEntity, WCF.Stay stay, WCF.Authentication authentication)
        {
            // The history row is keyed by the stay's StayID, so the stay must already carry its
            // reservation's ID; ToWCF fills StayID from ReservationID.
            roomBedEntity.ReservationID = stay.StayID;
            roomBedEntity.RoomID = stay.RoomID;
            roomBedEntity.BedID = stay.BedID;
            roomBedEntity.DateStart = stay.DateStart;
            roomBedEntity.DateEnd = stay.DateEnd;

            BaseTableMapper.ToEF(roomBedEntity, stay, authentication);

            return roomBedEntity;
        }

        // HIFIS_Reservations --> WCF.Stay
        public static WCF.Stay ToWCF(this HIFIS_Reservations resEntity, WCF.Authentication authentication)
        {
            // Service-level fields are filled first on a fresh Stay, and the result is cast back
            // to Stay before reservation fields are layered on.
            WCF.Stay stayWCF = (WCF.Stay)ServicesMapper.ToWCF_Service(new WCF.Stay() { }, resEntity.HIFIS_Services, authentication, true);
            stayWCF.StayID = resEntity.ReservationID;
            stayWCF.ExpectedBookOutDate = resEntity.ExpectedDepartureDate;
            stayWCF.WakeUpTime = resEntity.WakeUpTime;
            stayWCF.LatePassTime = resEntity.LatePassTime;
            // Only an exact "Y" gives true; "N", "y" or null all give false.
            stayWCF.IsIntoxicated = resEntity.IntoxicationYN == "Y" ? true : false;
            stayWCF.IsReservation = true;
            stayWCF.Comments = resEntity.HIFIS_Services.Comments;
            stayWCF.ReservationStatusTypeID = resEntity.ReservationStatusID;

            if (resEntity.HIFIS_Services.HIFIS_Places != null)
            {
                if (resEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses != null && resEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    // A geo region is taken only when the referral place ID equals this place's
                    // ID; otherwise the field is set to null.
                    stayWCF.FromReferrerGeoID = (resEntity.HIFIS_Services.FromReferrerPlaceID == resEntity.HIFIS_Services.HIFIS_Places.PlaceID) ? resEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : (short?)null;
                    stayWCF.ReferredToGeoID = (resEntity.HIFIS_Services.ToReferrerPlaceID == resEntity.HIFIS_Services.HIFIS_Places.PlaceID) ? resEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : (short?)null;
                }
            }

            if (resEntity.HIFIS_Services.HIFIS_Places1 != null)
            {
                if (resEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null && resEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    // The second place overrides only on a match and otherwise keeps the earlier
                    // value. Example: FromReferrerPlaceID 5, HIFIS_Places.PlaceID 5,
                    // HIFIS_Places1.PlaceID 7 and ToReferrerPlaceID 7 take the From region from
                    // HIFIS_Places and the To region from HIFIS_Places1.
                    stayWCF.FromReferrerGeoID = (resEntity.HIFIS_Services.FromReferrerPlaceID == resEntity.HIFIS_Services.HIFIS_Places1.PlaceID) ? resEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : stayWCF.FromReferrerGeoID;
                    stayWCF.ReferredToGeoID = (resEntity.HIFIS_Services.ToReferrerPlaceID == resEntity.HIFIS_Services.HIFIS_Places1.PlaceID) ? resEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : stayWCF.ReferredToGeoID;
                }
            }

            // An open row, one with no DateEnd, is taken as the current room and bed.
            HIFIS_StaysRoomBedsHistory stayRoomBedHistory = resEntity.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault();

            // With no open row, the row with the latest DateStart is used. Example: rows starting
            // Jan 1 and Mar 1, both closed, give the Mar 1 row.
            if (stayRoomBedHistory == null)
                stayRoomBedHistory = resEntity.HIFIS_StaysRoomBedsHistory.OrderByDescending(h => h.DateStart).FirstOrDefault();

            stayWCF.RoomID = stayRoomBedHistory.RoomID;
            stayWCF.RoomName = stayRoomBedHistory.HIFIS_Rooms.RoomName;
            stayWCF.BedID = stayRoomBedHistory.BedID;
            stayWCF.BedName = stayRoomBedHistory.HIFIS_Beds.BedName;

            // Discharge fields are set only when a discharge reason is linked; the name is picked
            // from the English or French text through the authentication.
            if (resEntity.HIFIS_ReasonForDischargeTypes != null)
            {
                stayWCF.ReasonForDischargeTypeID = resEntity.HIFIS_ReasonForDischargeTypes.ID;
                stayWCF.ReasonForDischargeName = BaseTableMapper.LanguagePicker(resEntity.HIFIS_ReasonForDischargeTypes.NameE, resEntity.HIFIS_ReasonForDischargeTypes.NameF, authentication);
            }

            // Called last, after every reservation field has been set.
            BaseTableMapper.ToWCF(stayWCF, resEntity);

            return stayWCF;
        }
    }
}
