/*
 * Maps client education records to the contract, resolving the school from the linked place and
 * the level name through BaseTableMapper.LanguagePicker. It also maps contracts back to new entity
 * rows. Reading needs the HIFIS_Places and HIFIS_EducationLevelTypes navigation properties to be
 * loaded. A second ToWCF overload turns a place into a value/label list item.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.Mappers
{
    public static class EducationMapper
    {
        public static ClientEducationLevel ToWCF(HIFIS_ClientEducationLevels ef, Authentication authentication)
        {
            ClientEducationLevel wcf = new ClientEducationLevel()
            {
                ClientEducationLevelID = ef.ClientEducationLevelID,
                ClientID = ef.ClientID,
                PlaceID = ef.PlaceID,
                SchoolName = ef.HIFIS_Places.Name,
                EducationLevelTypeID = ef.EducationLevelTypeID,
                EducationLevelTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_EducationLevelTypes.NameE, ef.HIFIS_EducationLevelTypes.NameF, authentication),
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd
            };
            wcf.Comments = (ef.Comments == null) ? null : ef.Comments;
            // Completed is true only for "Y" or "y".
            wcf.CompletedYN = (ef.CompletedYN == "Y" || ef.CompletedYN == "y") ? true : false;
            wcf.PlaceName = ef.HIFIS_Places.Name;
            // The place is exposed twice: as SchoolName and PlaceName, and as a full object
            // through PlaceMapper.
            wcf.Place = PlaceMapper.ToWCF(ef.HIFIS_Places, authentication);

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        /// <summary>
        /// Builds a list entry whose value is the PlaceID and whose label is the place name.
        /// </summary>
        public static ListItem ToWCF(HIFIS_Places ef, Authentication authentication)
        {
            ListItem wcf = new ListItem()
            {
                Value = ef.PlaceID,
                Label = ef.Name

            };
            
            return wcf;
        }

        /// <summary>
        /// Only IDs and plain values are copied. The school name and place object on the contract
        /// are not written, so the place link rests on PlaceID alone.
        /// </summary>
        public static HIFIS_ClientEducationLevels ToEF(ClientEducationLevel wcf, Authentication authentication)
        {
            HIFIS_ClientEducationLevels ef = new HIFIS_ClientEducationLevels();
            ef.PlaceID = wcf.PlaceID;
            ef.ClientEducationLevelID = wcf.ClientEducationLevelID;
            ef.ClientID = wcf.ClientID;
            ef.EducationLevelTypeID = wcf.EducationLevelTypeID;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.Comments = wcf.Comments;
            // Completion is stored as uppercase "Y" or "N".
            ef.CompletedYN = wcf.CompletedYN ? "Y" : "N";
            
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

    }
}
