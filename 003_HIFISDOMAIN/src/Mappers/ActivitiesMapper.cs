/*
 * Converts activity records between the data contracts sent over WCF and the entity model classes
 * used for storage. The ToWCF methods read entity fields and linked rows such as the activity
 * type, and they resolve display names through BaseTableMapper.LanguagePicker with the caller's
 * Authentication. The ToEF overloads either fill a new object or overwrite fields on one passed
 * in, and most finish by handing both objects to BaseTableMapper for the shared columns.
 * Activities, activity item templates and the items' service-provider link rows each have their
 * own mapping.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;

namespace HIFIS.DOMAIN.Mappers
{
    public static class ActivitiesMapper
    {
        /// <summary>
        /// ef.HIFIS_ActivitiesTypes must be present, because both of its names are read before the
        /// contract is built. The chosen name goes into ActivitiesTypeName, and
        /// BaseTableMapper.ToWCF then copies the shared columns.
        /// </summary>
        public static Activity ToWCF(HIFIS_Activities ef, Authentication authentication)
        {
            var ActivitiesTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_ActivitiesTypes.NameE, ef.HIFIS_ActivitiesTypes.NameF, authentication);
            Activity wcf = new Activity()
            {
                ActivitiesID = ef.ActivitiesID,

                //EF > WCF: GoodsAndServices Dropdown, One way.
                ActivitiesTypeID = ef.ActivitiesTypeID,
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd,
                Minutes = ef.Minutes,
                GoodsActivitiesID = ef.GoodsActivitiesID,
                UnitCost = ef.UnitCost,
                UnitPrice = ef.UnitPrice,
                ActivitiesTypeName = ActivitiesTypeName,
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        //Note: EF GoodsAndServices 1-to-1 Activity as subtype
        public static void ToEF(ref HIFIS_Services entity, Activity wcf, Authentication authentication)
        {
            // Only the shared columns reach the services entity, and no activity-specific field is
            // copied. The ref parameter is never reassigned, so the caller keeps the same object.
            BaseTableMapper.ToEF(entity, wcf, authentication);
        }


        //Note: EF Activity <> EF HIFIS_Activities
        public static HIFIS_Activities ToEF(Activity wcf, HIFIS_Activities ef, Authentication authentication)
        {
            //WCF > EF: GoodsAndActivities Dropdown, One way.
            ef.ActivitiesTypeID = wcf.ActivitiesTypeID;

            // Overwrites fields on the given entity in place and returns that same instance.
            // GoodsActivitiesID and HifisRowVersion keep their existing values, and LastUpdatedBy
            // comes from the contract rather than from the user cache used by the overload below.
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;

            ef.Minutes = wcf.Minutes;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;

            ef.LastUpdatedBy = wcf.LastUpdatedBy;
            return ef;
        }

        public static HIFIS_Activities ToEF(Activity wcf, Authentication authentication)
        {
            HIFIS_Activities ef = new HIFIS_Activities();
            //WCF >> EF
            ef.GoodsActivitiesID = wcf.GoodsActivitiesID;
            ef.ActivitiesTypeID = wcf.ActivitiesTypeID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.Minutes = wcf.Minutes;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;

            ef.HifisRowVersion = wcf.HifisRowVersion; //Required by EF before Page Refresh

            // The updater comes from the authenticated user through HIFISUserCache, not from the
            // contract as in the update overload above.
            ef.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

            return ef;
        }
        
        /// <summary>
        /// Builds a contract Activity from an item template, not an entity. Type, minutes and
        /// prices are copied, the dates are not set, and BaseTableMapper.ToEF fills the shared
        /// columns from the item.
        /// </summary>
        public static Activity ToEF_Express(ActivitiesItems wcf, Authentication authentication)
        {
            Activity ef = new Activity();
            ef.ActivitiesTypeID = wcf.ActivitiesTypeID;
            ef.Minutes = wcf.Minutes;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        public static Activity ToEF_Quick(GoodsAndServices wcf, Authentication authentication)
        {
            Activity ef = new Activity();
            // ActivityItemID must have a value, because reading Value on an empty nullable throws
            // InvalidOperationException. The value is then narrowed to short to fit
            // ActivitiesTypeID.
            ef.ActivitiesTypeID = (short)wcf.ActivityItemID.Value;
            ef.DateStart = wcf.DateStart;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        public static HIFIS_Activities_Items ToEF(ActivitiesItems wcf, Authentication authentication)
        {
            HIFIS_Activities_Items ef = new HIFIS_Activities_Items();

            ef.OwnerOrgID = wcf.OwnerOrgID;
            ef.ActivitiesTypeID = wcf.ActivitiesTypeID;
            ef.Name = wcf.Name;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;
            ef.Minutes = wcf.Minutes;
            // The bool flag is stored as a one-letter string: true becomes "Y" and false becomes
            // "N".
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";

            BaseTableMapper.ToEF(ef, wcf, authentication);

            // Runs after BaseTableMapper.ToEF so that each provider link row copies the row
            // version and audit values that call left on ef. An empty OrgIDs adds no links, and a
            // null OrgIDs makes the foreach throw.
            foreach (var Org in wcf.OrgIDs)
            {
                ef.HIFIS_Activities_Items_ServiceProviders.Add(new HIFIS_Activities_Items_ServiceProviders()
                {
                    OrgID = Org,
                    //Automated
                    HifisRowVersion = ef.HifisRowVersion,
                    CreatedDate = ef.CreatedDate,
                    CreatedBy = ef.CreatedBy,
                    LastUpdatedBy = ef.LastUpdatedBy,
                    LastUpdatedDate = ef.LastUpdatedDate
                });
            }

            return ef;
        }
        /// <summary>
        /// Updates an existing item in place. Unlike the overload above, it adds no provider link
        /// rows, so the item's current links are left as they are.
        /// </summary>
        public static HIFIS_Activities_Items ToEF(ActivitiesItems wcf, HIFIS_Activities_Items ef, Authentication authentication)
        {
            ef.ActivitiesTypeID = wcf.ActivitiesTypeID;

            ef.OwnerOrgID = wcf.OwnerOrgID;
            ef.Name = wcf.Name;
            ef.UnitCost = wcf.UnitCost;
            ef.UnitPrice = wcf.UnitPrice;
            ef.Minutes = wcf.Minutes;
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        public static ActivitiesItems ToWCF(HIFIS_Activities_Items ef, Authentication authentication)
        {
            var ActivitiesTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_ActivitiesTypes.NameE, ef.HIFIS_ActivitiesTypes.NameF, authentication);
            ActivitiesItems wcf = new ActivitiesItems();

            // OwnerOrgID and OwnerOrgName are set only when an owner is present; otherwise both
            // keep their defaults on the new contract object.
            if (ef.OwnerOrgID.HasValue)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication); ;
            }

            wcf.ActivitiesItemsID = ef.ActivitiesItemID;
            wcf.ActivitiesTypeID = ef.ActivitiesTypeID; //EF > WCF: Static Single Selection

            wcf.ActivitiesTypeName = ActivitiesTypeName;
            wcf.Name = ef.Name;
            wcf.Minutes = ef.Minutes;
            wcf.UnitCost = ef.UnitCost;
            wcf.UnitPrice = ef.UnitPrice;
            // Only an exact "Y" maps to true, so "N", null, "y" or any other value maps to false.
            wcf.ActiveYN = ef.ActiveYN == "Y" ? true : false;

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }
    }
}
