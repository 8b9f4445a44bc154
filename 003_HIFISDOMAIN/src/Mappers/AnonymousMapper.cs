/*
 * Copies the fields of an anonymous-record entity to and from its service contract, then hands the
 * shared columns to BaseTableMapper once the specific fields are set. One path builds a contract.
 * The other two write contract values into either a fresh entity or an entity the caller already
 * holds.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class AnonymousMapper
    {
        public static Anonymous ToWCF(HIFIS_Anonymous entity, Authentication authentication)
        {
            var contract = new Anonymous();

            contract.AgeCategoryTypeID = entity.AgeCategoryTypeID; 
            contract.GenderTypeID = entity.GenderTypeID;
            // Null head counts become 0 here, so a null count that is read back through ToEF is
            // stored as 0, not null.
            contract.NoOfAdults = entity.NoOfAdults == null ? (short)0 : (short)entity.NoOfAdults;
            contract.NoOfChildren = entity.NoOfChildren == null ? (short)0 : (short)entity.NoOfChildren;
            contract.PresumedAboriginalYN = entity.PresumedAboriginalYN;
            contract.ObservedDisability = entity.ObservedDisability;

            BaseTableMapper.ToWCF(contract, entity);

            return contract;
        }

        public static void ToEF(out HIFIS_Anonymous entity, Anonymous wcf, Authentication authentication, bool empty)
        {
            // Replaces whatever the caller passed in; the new entity carries only the fields set
            // below plus those set by BaseTableMapper.
            entity = new HIFIS_Anonymous();

            entity.AgeCategoryTypeID = wcf.AgeCategoryTypeID;
            entity.GenderTypeID = wcf.GenderTypeID;
            entity.NoOfAdults = (short?)wcf.NoOfAdults;
            entity.NoOfChildren = (short?)wcf.NoOfChildren;
            entity.PresumedAboriginalYN = wcf.PresumedAboriginalYN;
            entity.ObservedDisability = wcf.ObservedDisability;

            BaseTableMapper.ToEF(entity, wcf, authentication);
        }

        public static void ToEF(ref HIFIS_Anonymous entity, Anonymous wcf, Authentication authentication)
        {
            // Updates the caller's entity in place, so any entity field not listed here keeps its
            // current value.
            entity.AgeCategoryTypeID = wcf.AgeCategoryTypeID;
            entity.GenderTypeID = wcf.GenderTypeID;
            entity.NoOfAdults = (short?)wcf.NoOfAdults;
            entity.NoOfChildren = (short?)wcf.NoOfChildren;
            entity.PresumedAboriginalYN = wcf.PresumedAboriginalYN;
            entity.ObservedDisability = wcf.ObservedDisability;

            BaseTableMapper.ToEF(entity, wcf, authentication);
        }
    }
}
