/*
 * Describes one option of a selection list together with the organizations subscribed to it; both
 * methods search SubscribedOrgs for the entry of a given organization ID.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Collections.Generic;
    using System.Linq;

    public class HifisSelectListItem
    {
        public bool Selected { get; set; }
        public string ActiveYN { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
        public int? RollUpID { get; set; }

        public List<OrgLookupDetails> SubscribedOrgs { get; set; }

        /// <summary>
        /// SubscribedOrgs must be set before this is called, because LINQ's Where throws on a null
        /// source.
        /// </summary>
        public bool IsSubscribed(int currentOrgID)
        {
            return SubscribedOrgs.Where(so => so.OrgID == currentOrgID).Count() > 0;
        }

        /// <summary>
        /// Takes the first matching subscription's Sequence, or 0 when no entry matches the ID; for
        /// example, org 7 with no entry gives 0.
        /// </summary>
        public int Sequence(int currentOrgID)
        {
            var tmp = SubscribedOrgs.Where(so => so.OrgID == currentOrgID).FirstOrDefault();

            return tmp?.Sequence ?? 0;
        }

    }
}
