/*
 * Converts Indian status records and their lookup tables between Entity Framework entities and WCF
 * data contracts. ToWCF overloads build new contract objects, and ToEF either creates a new entity
 * or overwrites one the caller supplies. Columns shared by every table are copied last through
 * BaseTableMapper. Display labels come from LanguagePicker, which chooses NameE or NameF based on
 * the caller's authentication.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    public static class IndianStatusMapper
    {
        /// <summary>
        /// Builds a new contract from the entity. The authentication argument is not read here.
        /// </summary>
        public static IndianStatus ToWCF(
            DATA.EntityDataModel.HIFIS_IndianStatus ef, Authentication authentication)
        {
            IndianStatus wcf = new IndianStatus();
            wcf.IndianStatusID = ef.IndianStatusID;
            wcf.TreatyNumber = ef.TreatyNumber;
            wcf.ProvinceID = ef.ProvinceID;
            wcf.BandNameType = ef.BandNameType;
            wcf.HomeReserveType = ef.HomeReserveType;
            wcf.ClientID = ef.ClientID;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new entity from the contract, unlike the three-argument overload, which writes
        /// into an entity the caller already holds.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_IndianStatus ToEF(
            IndianStatus wcf, Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_IndianStatus ef = new DATA.EntityDataModel.HIFIS_IndianStatus();
            ef.IndianStatusID = wcf.IndianStatusID;
            ef.TreatyNumber = wcf.TreatyNumber;
            // Zero becomes null, so a ProvinceID of 0 is stored as null while 5 is stored as 5.
            // The next two lines apply the same rule to the band and reserve types.
            ef.ProvinceID = wcf.ProvinceID == 0 ? null : wcf.ProvinceID;
            ef.BandNameType = wcf.BandNameType == 0 ? null : wcf.BandNameType;
            ef.HomeReserveType = wcf.HomeReserveType == 0 ? null : wcf.HomeReserveType;
            ef.ClientID = wcf.ClientID;
            // BaseTableMapper.ToEF fills the shared columns and is the only step here that
            // receives the authentication.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Produces a value/label pair from an aboriginal indicator row. Value is the row ID, and
        /// the label is NameE or NameF as chosen for the caller.
        /// </summary>
        public static ListItem ToWCF(
            DATA.EntityDataModel.HIFIS_AboriginalIndicatorTypes ef, Authentication authentication)
        {
            ListItem wcf = new ListItem
            {
                Value = ef.ID, Label = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication)
            };
            return wcf;
        }
        /// <summary>
        /// Writes into the entity passed in and returns that same object, so an already loaded
        /// entity keeps its identity. The field rules match the two-argument ToEF.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_IndianStatus ToEF(
        DATA.EntityDataModel.HIFIS_IndianStatus ef, IndianStatus wcf, Authentication authentication)
        {
            ef.IndianStatusID = wcf.IndianStatusID;
            ef.TreatyNumber = wcf.TreatyNumber;
            ef.ProvinceID = wcf.ProvinceID == 0 ? null : wcf.ProvinceID;
            ef.BandNameType = wcf.BandNameType == 0 ? null : wcf.BandNameType;
            ef.HomeReserveType = wcf.HomeReserveType == 0 ? null : wcf.HomeReserveType;
            ef.ClientID = wcf.ClientID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        public static BandType ToWCF(
        DATA.EntityDataModel.HIFIS_BandNameTypes ef, Authentication authentication)
        {
            BandType wcf = new BandType();
            wcf.BandTypeID = ef.BandTypeID;
            // BandTypeName holds the language-picked name, while the raw NameE and NameF are also
            // copied alongside it.
            wcf.BandTypeName = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication);
            wcf.LegacyID = ef.LegacyID;
            wcf.NameE = ef.NameE;
            wcf.NameF = ef.NameF;
            wcf.ActiveYN = ef.ActiveYN;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        /// <summary>
        /// BandTypeName is not written back, because the entity stores only NameE and NameF.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_BandNameTypes ToEF(
        DATA.EntityDataModel.HIFIS_BandNameTypes ef, BandType wcf, Authentication authentication)
        {
            ef.BandTypeID = wcf.BandTypeID;
            ef.LegacyID = wcf.LegacyID;
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.ActiveYN = wcf.ActiveYN;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        public static HomeReserveType ToWCF(
            DATA.EntityDataModel.HIFIS_HomeReserveTypes ef, Authentication authentication)
        {
            HomeReserveType wcf = new HomeReserveType();
            wcf.HomeReserveTypeID = ef.HomeReserveTypeID;
            wcf.HomeReserveName = BaseTableMapper.LanguagePicker(ef.NameE, ef.NameF, authentication);
            wcf.LegacyID = ef.LegacyID;
            wcf.NameE = ef.NameE;
            wcf.NameF = ef.NameF;
            wcf.ProvinceID = ef.ProvinceID;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        /// <summary>
        /// Updates the given entity in place. HomeReserveName is not written back because it is
        /// derived from NameE and NameF in ToWCF.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_HomeReserveTypes ToEF(
        DATA.EntityDataModel.HIFIS_HomeReserveTypes ef, HomeReserveType wcf, Authentication authentication)
        {
            ef.HomeReserveTypeID = wcf.HomeReserveTypeID;
            ef.LegacyID = wcf.LegacyID;
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.ProvinceID = wcf.ProvinceID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
