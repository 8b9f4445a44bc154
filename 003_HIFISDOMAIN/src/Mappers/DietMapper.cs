/*
 * Converts a client diet record between the entity row, which stores its flags as "Y"/"N" strings,
 * and the service contract, which uses booleans. In both directions BaseTableMapper copies the
 * common columns after the diet fields are set.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;



namespace HIFIS.DOMAIN.Mappers
{

    public static class DietMapper
    {
        public static Diet ToWCF(HIFIS_ClientDiets ef, Authentication authentication)
        {
            // Each flag is true only for "Y" or "y". Null, "N" or any other text gives false.
            Diet wcf = new Diet()
            {
                ActiveYN = ef.ActiveYN == "Y" || ef.ActiveYN == "y" ? true : false,
                AvoidedDietYN = ef.AvoidedDietYN == "Y" || ef.AvoidedDietYN == "y" ? true : false,
                DietID = ef.ClientDietID,
                ClientID = ef.ClientID,
                DietCategoryTypeID = ef.DietCategoryTypeID,
                DietFoodItemTypeID = ef.DietFoodItemTypeID
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        public static HIFIS_ClientDiets ToEF(Diet wcf, Authentication authentication)
        {
            // Flags are written back as uppercase "Y" or "N", so a stored "y" that is read and
            // saved again becomes "Y".
            HIFIS_ClientDiets ef = new HIFIS_ClientDiets()
            {
                ActiveYN = wcf.ActiveYN ? "Y" : "N",
                AvoidedDietYN = wcf.AvoidedDietYN ? "Y" : "N",
                ClientDietID = wcf.DietID,
                ClientID = wcf.ClientID,
                DietCategoryTypeID = wcf.DietCategoryTypeID,
                DietFoodItemTypeID = wcf.DietFoodItemTypeID
            };
            // Unlike the read path, the base mapper here also receives the authentication.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
