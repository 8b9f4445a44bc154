/*
 * Maps a place entity to the minimal list item holding its ID and name; authentication is not
 * used.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public class PlaceListMapper
    {
        public static PlaceListItem ToWCF(HIFIS_Places ef, Authentication authentication)
        {
            var wcf = new PlaceListItem
            {
                PlaceID = ef.PlaceID,
                PlaceName = ef.Name
            };

            return wcf;
        }



    }
}
