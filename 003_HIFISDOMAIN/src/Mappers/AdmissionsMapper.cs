/*
 * Converts admission data between Entity Framework entities (rooms, beds, stays, stay room/bed
 * history) and WCF contracts, in both directions. Outgoing methods copy fields, pick English or
 * French names through BaseTableMapper.LanguagePicker using the caller's authentication, and build
 * nested lists, such as a room's beds through ToWCF_Bed. Stay conversion starts from the service
 * mapper's result, then adds stay fields, referrer geo-regions and the current room and bed taken
 * from the stay's history. Incoming methods write contract values onto an entity the caller
 * supplies, finish with BaseTableMapper.ToEF and return that same entity.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class AdmissionsMapper
    {
        // Room mapper
        public static OrganizationRooms ToWCF_Room(HIFIS_Rooms room, Authentication authentication)
        {
            OrganizationRooms roomWCF = new OrganizationRooms();
            roomWCF.RoomID = room.RoomID;
            roomWCF.RoomName = room.RoomName;
            roomWCF.OrganizationID = room.HIFIS_Organizations.OrganizationID;
            roomWCF.OrganizationName= BaseTableMapper.OrgName(room.HIFIS_Organizations,authentication );
            roomWCF.ActiveYN = room.ActiveYN;
            roomWCF.ReservedYN = room.ReservedYN;
            // Every bed in the room's HIFIS_Beds collection is mapped with the same
            // authentication, so the room contract carries each bed's room-adjusted active flag.
            roomWCF.Beds = room.HIFIS_Beds.AsEnumerable().Select(b => ToWCF_Bed(b, authentication)).ToList();
            return roomWCF;
        }
        // Bed mapper
        public static OrganizationBeds ToWCF_Bed(HIFIS_Beds bed, Authentication authentication)
        {
            OrganizationBeds bedWCF = new OrganizationBeds();
            bedWCF.BedID = bed.BedID;
            bedWCF.BedName = bed.BedName;
            bedWCF.ActiveYN = bed.ActiveYN;
            bedWCF.ActiveYNStatus = BaseTableMapper.LanguagePicker(bed.HIFIS_BedStatusTypes.NameE, bed.HIFIS_BedStatusTypes.NameF, authentication); 
            bedWCF.ReservedYN = bed.ReservedYN;
            bedWCF.OverflowYN = bed.OverflowYN;
            bedWCF.RoomID = bed.HIFIS_Rooms.RoomID;

            // The room's flag overrides the bed's own flag: a bed marked "Y" in a room marked "N"
            // is reported as "N". ActiveYNStatus still comes from the bed's status type and is not
            // adjusted.
            if (bed.HIFIS_Rooms.ActiveYN == "N")
                bedWCF.ActiveYN = "N";
            return bedWCF;
        }
        // WCF Stay

        public static Stay ToWCF_Stay(this HIFIS_Stays stayEntity, Authentication authentication)
        {
            // A fresh Stay is passed in so the service mapper fills the shared service fields, and
            // the result is cast back to Stay. The cast succeeds only if the returned object is a
            // Stay.
            Stay stayWCF = (Stay)ServicesMapper.ToWCF_Service(new Stay(), stayEntity.HIFIS_Services, authentication, false);
            stayWCF.StayID = stayEntity.StayID;
            stayWCF.ExpectedBookOutDate = stayEntity.ExpectedDepartureDate;
            stayWCF.WakeUpTime = stayEntity.WakeUpTime;
            stayWCF.LatePassTime = stayEntity.LatePassTime;
            // Only the exact value "Y" gives true, so "N", null or any other text all become
            // false.
            stayWCF.IsIntoxicated = stayEntity.IntoxicationYN == "Y";
            stayWCF.IsAssistanceRequired = stayEntity.RequiresAssistanceYN == "Y";
            stayWCF.Comments = stayEntity.HIFIS_Services.Comments;
            
            if (stayEntity.HIFIS_Services.HIFIS_Places != null)
            {
                // Set FromReferrerGeoId (if any) 
                if (stayEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses != null && stayEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
                {
                    // The first geo-region of the place's address is used only when that place is
                    // the service's from-referrer place, and the same test is applied to the
                    // referred-to place on the next line. Otherwise the value is null.
                    stayWCF.FromReferrerGeoID = (stayEntity.HIFIS_Services.FromReferrerPlaceID == stayEntity.HIFIS_Services.HIFIS_Places.PlaceID) ? (short?)stayEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null;
                    stayWCF.ReferredToGeoID = (stayEntity.HIFIS_Services.ToReferrerPlaceID == stayEntity.HIFIS_Services.HIFIS_Places.PlaceID) ? (short?)stayEntity.HIFIS_Services.HIFIS_Places.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : null;
                }
            }
            // Set referrer GeoIds from the second place (if any)
            if (stayEntity.HIFIS_Services.HIFIS_Places1 != null && stayEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses != null && stayEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Count() > 0)
            {
                // A match on the second place replaces any value set from the first place, and a
                // non-match keeps the earlier value. Example: if HIFIS_Places matches
                // FromReferrerPlaceID and HIFIS_Places1 matches ToReferrerPlaceID, each geo ID
                // comes from a different place.
                stayWCF.FromReferrerGeoID = (stayEntity.HIFIS_Services.FromReferrerPlaceID == stayEntity.HIFIS_Services.HIFIS_Places1.PlaceID) ? (short?)stayEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : stayWCF.FromReferrerGeoID;
                stayWCF.ReferredToGeoID = (stayEntity.HIFIS_Services.ToReferrerPlaceID == stayEntity.HIFIS_Services.HIFIS_Places1.PlaceID) ? (short?)stayEntity.HIFIS_Services.HIFIS_Places1.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.FirstOrDefault().GeoRegionID : stayWCF.ReferredToGeoID;
            }
            // Get most recent Room/Bed (i.e, the one with no EndDate or, if all have one, the one with the latest DateStart)
            HIFIS_StaysRoomBedsHistory maxRoomBed = stayEntity.HIFIS_StaysRoomBedsHistory.Where(r => !r.DateEnd.HasValue).FirstOrDefault();
            // If several rows have no DateEnd, the first one in collection order is used. The
            // fallback runs only when every row is closed.
            if (maxRoomBed == null)
                maxRoomBed = stayEntity.HIFIS_StaysRoomBedsHistory.OrderByDescending(h => h.DateStart).FirstOrDefault();

            // At least one history row is required here, because an empty history leaves
            // maxRoomBed null.
            stayWCF.RoomID = maxRoomBed.RoomID;
            stayWCF.RoomName = maxRoomBed.HIFIS_Rooms.RoomName;
            stayWCF.BedID = maxRoomBed.BedID;
            stayWCF.BedName = maxRoomBed.HIFIS_Beds.BedName;

            if (stayEntity.HIFIS_ReasonForDischargeTypes != null)
            {
                stayWCF.ReasonForDischargeTypeID = stayEntity.HIFIS_ReasonForDischargeTypes.ID;
                stayWCF.ReasonForDischargeName = BaseTableMapper.LanguagePicker(stayEntity.HIFIS_ReasonForDischargeTypes.NameE, stayEntity.HIFIS_ReasonForDischargeTypes.NameF, authentication);
            }
     
            // The base record fields are copied last, after every stay-specific field has been
            // set.
            BaseTableMapper.ToWCF(stayWCF, stayEntity);
            return stayWCF;
        }
        // WCF Stay Meta
        public static Stay ToWCF_Stay_Meta(HIFIS_Stays stayEntity, Authentication authentication)
        {
            // Unlike ToWCF_Stay, the meta form uses the service meta mapper and sets only the stay
            // ID and room/bed fields.
            Stay stayWCF = (Stay)ServicesMapper.ToWCF_Service_Meta(new Stay(), stayEntity.HIFIS_Services, authentication);
            stayWCF.StayID = stayEntity.StayID;
            // Get most recent Room/Bed 
            HIFIS_StaysRoomBedsHistory maxRoomBed = stayEntity.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault();

            // The row is chosen by latest DateStart alone, whether or not it has a DateEnd, so an
            // open row with an earlier start loses to a closed row that started later.
            stayWCF.RoomID = maxRoomBed.RoomID;
            stayWCF.RoomName = maxRoomBed.HIFIS_Rooms.RoomName;
            stayWCF.BedID = maxRoomBed.BedID;
            stayWCF.BedName = maxRoomBed.HIFIS_Beds.BedName;

            BaseTableMapper.ToWCF(stayWCF, stayEntity);
            return stayWCF;
        }
        // Stay EF
        public static HIFIS_Stays ToEF_Stay(HIFIS_Stays stayEntity, Stay stay, Authentication authentication)
        {
            stayEntity.ServiceID = stay.ServiceID;
            stayEntity.DateStart = stay.DateStart;
            stayEntity.DateEnd = stay.DateEnd;
            stayEntity.ExpectedDepartureDate = stay.ExpectedBookOutDate;
            stayEntity.LatePassTime = stay.LatePassTime;
            stayEntity.WakeUpTime = stay.WakeUpTime;
            // Booleans are stored as "Y"/"N", the inverse of how ToWCF_Stay reads them.
            stayEntity.IntoxicationYN = stay.IsIntoxicated ? "Y" : "N";
            stayEntity.RequiresAssistanceYN = stay.IsAssistanceRequired ? "Y" : "N";
            stayEntity.ReasonForDischargeID = stay.ReasonForDischargeTypeID;
            BaseTableMapper.ToEF(stayEntity, stay, authentication);
            return stayEntity;
        }
        // Room Bed History EF
        public static HIFIS_StaysRoomBedsHistory ToEF_Room_Bed(HIFIS_StaysRoomBedsHistory roomBedEntity, Stay stay, Authentication authentication)
        {
            // Sets up a full history row from the stay's room, bed and dates.
            // ToEF_Room_Bed_Bookout later changes only this row's DateEnd.
            roomBedEntity.StayID = stay.StayID;
            roomBedEntity.RoomID = stay.RoomID;
            roomBedEntity.BedID = stay.BedID;
            roomBedEntity.DateStart = stay.DateStart;
            roomBedEntity.DateEnd = stay.DateEnd;

            BaseTableMapper.ToEF(roomBedEntity, stay, authentication);
            return roomBedEntity;
        }
        // Room Bed History EF Bookout
        public static HIFIS_StaysRoomBedsHistory ToEF_Room_Bed_Bookout(HIFIS_StaysRoomBedsHistory roomBedEntity, Stay stay, Authentication authentication)
        {
            // Room, bed and start are left as they are. A DateEnd with a value means ToWCF_Stay no
            // longer treats this row as the open one.
            roomBedEntity.DateEnd = stay.DateEnd;
            BaseTableMapper.ToEF(roomBedEntity, stay, authentication);
            return roomBedEntity;
        }
    }
}
