/*
 * Converts shelter data between Entity Framework rows and WCF data contracts. It maps
 * organizations, rooms, beds and stay-bed history rows into contracts, and maps bed and room
 * contracts back into entities. Each collection overload creates a new list and passes every
 * element to the single-item overload of the same name. The compiler picks that overload from the
 * out parameter type and the entity type. Single-item overloads copy fields, pick the English or
 * French name through BaseTableMapper.LanguagePicker using the Authentication, and end with
 * BaseTableMapper.ToWCF or ToEF. ListItem overloads give value/label pairs, while tombstone
 * overloads carry fuller detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class ShelterMapper
    {

        #region Organization

        /// <summary>
        /// Enumerating the IQueryable inside foreach runs the query. Each organization becomes one
        /// ShelterTombstone, in the order the query returns them. An empty query gives an empty
        /// list, never null.
        /// </summary>
        internal static void ToWCF(out List<CONTRACTS.WCFContracts.DataContracts.ShelterTombstone> contracts, IQueryable<DATA.EntityDataModel.HIFIS_Organizations> entities, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contracts = new List<CONTRACTS.WCFContracts.DataContracts.ShelterTombstone>();
            foreach (DATA.EntityDataModel.HIFIS_Organizations entity in entities)
            {
                CONTRACTS.WCFContracts.DataContracts.ShelterTombstone contract;
                ShelterMapper.ToWCF(out contract, entity, authentication);
                contracts.Add(contract);
            }
        }

        /// <summary>
        /// Copies only the ID and Name. The authentication argument is not read here.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.ShelterTombstone contract, DATA.EntityDataModel.HIFIS_Organizations entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.ShelterTombstone();
            contract.ID = entity.OrganizationID;
            contract.Name = entity.Name;
        }
        #endregion

        #region Rooms

        /// <summary>
        /// Maps each room through the single-room overload, then overwrites BedCount with the
        /// number of active beds. For example, a room with 5 beds, 2 of them with ActiveYN other
        /// than "Y", gets 5 from the single overload and then 3 here. So the same room reports a
        /// different count depending on which overload mapped it.
        /// </summary>
        internal static void ToWCF(out List<CONTRACTS.WCFContracts.DataContracts.RoomTombstone> contracts, IEnumerable<DATA.EntityDataModel.HIFIS_Rooms> entities, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contracts = new List<CONTRACTS.WCFContracts.DataContracts.RoomTombstone>();
            foreach (DATA.EntityDataModel.HIFIS_Rooms entity in entities)
            {
                CONTRACTS.WCFContracts.DataContracts.RoomTombstone contract;
                ShelterMapper.ToWCF(out contract, entity, authentication);
                // The RoomID test compares against contract.ID, which was just copied from
                // entity.RoomID. The ActiveYN test is an exact, case-sensitive match on "Y".
                contract.BedCount = entity.HIFIS_Beds.Where(c=>c.RoomID == contract.ID &&  c.ActiveYN == "Y").Count();
                contracts.Add(contract);
            }
        }

        /// <summary>
        /// ShelterName is resolved from the organization navigation property with the caller's
        /// authentication. BedCount counts every bed in the navigation collection, active or not.
        /// BaseTableMapper.ToWCF runs last, after the room fields are set.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.RoomTombstone contract, DATA.EntityDataModel.HIFIS_Rooms entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.RoomTombstone();
            contract.ID = entity.RoomID;
            contract.ShelterID = entity.OrganizationID;
            contract.ShelterName = BaseTableMapper.OrgName(entity.HIFIS_Organizations, authentication);
            contract.Name = entity.RoomName;
            contract.ActiveYN = entity.ActiveYN;
            contract.BedCount = entity.HIFIS_Beds.Count();
            BaseTableMapper.ToWCF(contract, entity);
        }

        /// <summary>
        /// Builds a room contract from a stay-bed history row by reading the room through the
        /// HIFIS_Rooms navigation property, so that property must be non-null. ShelterName and
        /// BedCount are left unset.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.RoomTombstone contract, DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.RoomTombstone();
            contract.ID = entity.RoomID;
            contract.ShelterID = entity.HIFIS_Rooms.OrganizationID;
            contract.Name = entity.HIFIS_Rooms.RoomName;
            contract.ActiveYN = entity.HIFIS_Rooms.ActiveYN;
            BaseTableMapper.ToWCF(contract, entity);
        }

        #endregion

        #region Beds

        /// <summary>
        /// Maps each history row to a bed contract. The reservations argument is not supplied, so
        /// every call uses its null default.
        /// </summary>
        internal static void ToWCF(out List<CONTRACTS.WCFContracts.DataContracts.BedTombstone> contracts, IEnumerable<DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory> entities,CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {

            contracts = new List<CONTRACTS.WCFContracts.DataContracts.BedTombstone>();
            foreach (DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory entity in entities)
            {
                CONTRACTS.WCFContracts.DataContracts.BedTombstone contract;
                ShelterMapper.ToWCF(out contract, entity, authentication);
                contracts.Add(contract);
            }
        }

        /// <summary>
        /// BedID.Value and BedStatusTypeID.Value throw InvalidOperationException when the history
        /// row or its bed has no value. The row must therefore point at a bed whose status is set.
        /// The bed, status type, bed type and room navigation properties are all dereferenced.
        /// ActiveYN, OverflowYN, MobileYN, isTaken and EffectiveDate are not set from this source.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.BedTombstone contract, DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication, List<DATA.EntityDataModel.HIFIS_Reservations> reservations = null)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.BedTombstone();
            contract.ID = entity.BedID.Value;
            contract.RoomID = entity.RoomID;
            contract.Name = entity.HIFIS_Beds.BedName;
            contract.BedStatusID = entity.HIFIS_Beds.BedStatusTypeID.Value;
            contract.BedStatusName = BaseTableMapper.LanguagePicker(entity.HIFIS_Beds.HIFIS_BedStatusTypes.NameE, entity.HIFIS_Beds.HIFIS_BedStatusTypes.NameF, authentication);
            contract.BedTypeID = entity.HIFIS_Beds.BedTypeID;
            contract.BedTypeName = BaseTableMapper.LanguagePicker(entity.HIFIS_Beds.HIFIS_BedTypes.NameE, entity.HIFIS_Beds.HIFIS_BedTypes.NameF, authentication);
            contract.ShelterID = entity.HIFIS_Rooms.OrganizationID;
            BaseTableMapper.ToWCF(contract, entity);
        }

        /// <summary>
        /// Fullest bed mapping: copies flags and EffectiveDate, localizes status and type names,
        /// and derives isTaken from the bed's stay history. BedStatusTypeID.Value throws when the
        /// status is null.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.BedTombstone contract, DATA.EntityDataModel.HIFIS_Beds entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication, List<DATA.EntityDataModel.HIFIS_Reservations> reservations = null)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.BedTombstone();
            contract.ID = entity.BedID;
            contract.RoomID = entity.RoomID;
            contract.Name = entity.BedName;
            contract.BedStatusID = entity.BedStatusTypeID.Value;
            contract.ActiveYN = entity.ActiveYN;
            contract.OverflowYN = entity.OverflowYN;
            contract.MobileYN = entity.MobileYN;
            contract.BedStatusName = BaseTableMapper.LanguagePicker(entity.HIFIS_BedStatusTypes.NameE, entity.HIFIS_BedStatusTypes.NameF, authentication);
            contract.BedTypeID = entity.BedTypeID;
            contract.BedTypeName = BaseTableMapper.LanguagePicker(entity.HIFIS_BedTypes.NameE, entity.HIFIS_BedTypes.NameF, authentication);
            contract.ShelterID = entity.HIFIS_Rooms.OrganizationID;
            // A bed counts as taken when at least one of its history rows has no DateEnd, meaning
            // an open stay. For example, rows ending on two past dates plus one with DateEnd null
            // give true; only closed rows give false; no rows give false.
            contract.isTaken = entity.HIFIS_StaysRoomBedsHistory.Where(h =>
                  (
                    h.BedID == entity.BedID &&
                    h.DateEnd == null
                  )).Count() > 0;
            contract.EffectiveDate = entity.EffectiveDate;
            BaseTableMapper.ToWCF(contract, entity);
        }

        #endregion

        #region Tombstones

        #region Org
        /// <summary>
        /// Produces value/label pairs, with OrganizationID as the value and Name as the label. No
        /// language selection is applied.
        /// </summary>
        internal static void ToWCF(out List<CONTRACTS.WCFContracts.DataContracts.ListItem> shelters, IEnumerable<DATA.EntityDataModel.HIFIS_Organizations> contracts, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            shelters = new List<CONTRACTS.WCFContracts.DataContracts.ListItem>();
            foreach (DATA.EntityDataModel.HIFIS_Organizations entity in contracts)
            {
                CONTRACTS.WCFContracts.DataContracts.ListItem contract;
                ShelterMapper.ToWCF(out contract, entity, authentication);
                shelters.Add(contract);
            }
        }

        /// <summary>
        /// Value is the organization ID and Label is its stored name. The authentication argument
        /// is not read.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.ListItem contract, DATA.EntityDataModel.HIFIS_Organizations entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.ListItem();
            contract.Value = entity.OrganizationID;
            contract.Label = entity.Name;
        }
        #endregion

        #region Rooms
        /// <summary>
        /// Maps each room to a value/label pair, keeping the input order.
        /// </summary>
        internal static void ToWCF(out List<CONTRACTS.WCFContracts.DataContracts.ListItem> rooms, IEnumerable<DATA.EntityDataModel.HIFIS_Rooms> contracts, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            rooms = new List<CONTRACTS.WCFContracts.DataContracts.ListItem>();
            foreach (DATA.EntityDataModel.HIFIS_Rooms entity in contracts)
            {
                CONTRACTS.WCFContracts.DataContracts.ListItem contract;
                ShelterMapper.ToWCF(out contract, entity, authentication);
                rooms.Add(contract);
            }
        }

        /// <summary>
        /// Value is RoomID and Label is RoomName.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.ListItem contract, DATA.EntityDataModel.HIFIS_Rooms entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.ListItem();
            contract.Value = entity.RoomID;
            contract.Label = entity.RoomName;
        }
        #endregion

        #region Beds
        /// <summary>
        /// Maps each bed entity to a value/label pair, keeping the input order.
        /// </summary>
        internal static void ToWCF(out List<CONTRACTS.WCFContracts.DataContracts.ListItem> shelters, IEnumerable<DATA.EntityDataModel.HIFIS_Beds> contracts, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            shelters = new List<CONTRACTS.WCFContracts.DataContracts.ListItem>();
            foreach (DATA.EntityDataModel.HIFIS_Beds entity in contracts)
            {
                CONTRACTS.WCFContracts.DataContracts.ListItem contract;
                ShelterMapper.ToWCF(out contract, entity, authentication);
                shelters.Add(contract);
            }
        }

        /// <summary>
        /// Value is BedID and Label is BedName. No occupancy or status is included.
        /// </summary>
        internal static void ToWCF(out CONTRACTS.WCFContracts.DataContracts.ListItem contract, DATA.EntityDataModel.HIFIS_Beds entity, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            contract = new CONTRACTS.WCFContracts.DataContracts.ListItem();
            contract.Value = entity.BedID;
            contract.Label = entity.BedName;
        }
        #endregion


        #endregion


        #region EF

        #region Beds

        /// <summary>
        /// Builds a new, unattached bed entity from a contract. CreatedBy and CreatedDate come from
        /// the contract, so the caller must supply the original values when updating. LastUpdatedBy
        /// is the authenticated user ID and LastUpdatedDate is local server time.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_Beds ToEF(CONTRACTS.WCFContracts.DataContracts.BedTombstone bed, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_Beds ef = new DATA.EntityDataModel.HIFIS_Beds();
            ef.BedID = bed.ID;
            ef.BedName = bed.Name;
            ef.RoomID = bed.RoomID;
            ef.BedStatusTypeID = bed.BedStatusTypeID;
            ef.BedTypeID = bed.BedTypeID;
            ef.OverflowYN = bed.OverflowYN;
            ef.MobileYN = bed.MobileYN;
            ef.ActiveYN = bed.ActiveYN;
            // ReservedYN is always written as "N", whatever the contract holds.
            ef.ReservedYN = "N";
            ef.EffectiveDate = bed.EffectiveDate;
            ef.CreatedBy = bed.CreatedBy;
            ef.CreatedDate = bed.CreatedDate;
            ef.LastUpdatedBy = authentication.userID;
            ef.LastUpdatedDate = System.DateTime.Now;
            // BaseTableMapper.ToEF runs after the field copies, so any field it writes keeps the
            // value it gives.
            BaseTableMapper.ToEF(ef, bed, authentication);
            return ef;
        }

        #endregion

        #region Rooms

        /// <summary>
        /// Creates a new room entity from the contract, with the same audit stamping as the bed
        /// mapping: creation fields come from the contract and the update fields come from the
        /// authentication and the current local time.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_Rooms ToEF(CONTRACTS.WCFContracts.DataContracts.RoomTombstone room, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_Rooms ef = new DATA.EntityDataModel.HIFIS_Rooms();
            ef.RoomID = room.ID;
            ef.RoomName = room.Name;
            ef.OrganizationID = room.ShelterID;
            ef.ActiveYN = room.ActiveYN;
            ef.CreatedBy = room.CreatedBy;
            ef.CreatedDate = room.CreatedDate;
            ef.LastUpdatedBy = authentication.userID;
            ef.LastUpdatedDate = System.DateTime.Now;
            BaseTableMapper.ToEF(ef, room, authentication);
            return ef;
        }

        /// <summary>
        /// Writes the contract into an existing entity in place and returns that same instance, so
        /// a tracked entity stays tracked. RoomID and the creation fields are overwritten from the
        /// contract as well. A contract with missing CreatedBy or CreatedDate replaces the stored
        /// values.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_Rooms ToEF(CONTRACTS.WCFContracts.DataContracts.RoomTombstone room, DATA.EntityDataModel.HIFIS_Rooms ef, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            ef.RoomID = room.ID;
            ef.RoomName = room.Name;
            ef.OrganizationID = room.ShelterID;
            ef.ActiveYN = room.ActiveYN;
            ef.CreatedBy = room.CreatedBy;
            ef.CreatedDate = room.CreatedDate;
            ef.LastUpdatedBy = authentication.userID;
            ef.LastUpdatedDate = System.DateTime.Now;
            BaseTableMapper.ToEF(ef, room, authentication);
            return ef;
        }

        #endregion

        #endregion
    }
}
