/*
 * Converts between GenericTableLookUp and the WCF Lookup. ToGeneric is an extension method: it
 * writes into an existing object and returns that same object, so LookupsService can pass its
 * result straight to the business rules.
 */
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    public static class LookupMapper
    {
        // GenericTableLookUp --> WCF.Lookup (Sequence: the current organization's subscription)
        public static Lookup ToWCF(GenericTableLookUp generic, string subset, Authentication authentication)
        {
            // Active is true only for exactly "Y". Sequence is 0 when SubscribedOrgs is null or
            // has no entry for CurrentOrgID.
            return new Lookup()
            {
                LookupID = generic.ID,
                English = generic.NameE,
                French = generic.NameF,
                Active = generic.ActiveYN == "Y",
                Sequence = generic.SubscribedOrgs?.FirstOrDefault(o => o.OrgID == authentication.CurrentOrgID)?.Sequence ?? 0,
                Stratum = generic.Stratum,
                Subset = subset
            };
        }

        // WCF.Lookup --> GenericTableLookUp
        public static GenericTableLookUp ToGeneric(this GenericTableLookUp generic, Lookup lookup)
        {
            // The ID and Stratum are narrowed to the entity's column types, so the Stratum passed
            // in must fit in a byte (0 to 255).
            generic.ID = (short)lookup.LookupID;
            generic.NameE = lookup.English;
            generic.NameF = lookup.French;
            generic.Stratum = (byte)lookup.Stratum;
            generic.ActiveYN = lookup.Active ? "Y" : "N";

            // Returns the same instance that was passed in.
            return generic;
        }
    }
}
