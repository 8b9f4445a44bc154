/*
 * Maps army service periods between entity and contract form, including their veteran attribute
 * links. The outgoing mapping resolves each lookup name in the caller's language through
 * BaseTableMapper.LanguagePicker and flattens the attribute links to a list of IDs. On the way in,
 * one ToEF overload updates an existing entity and another builds a new one. Both rebuild the
 * attribute links from that ID list through a third overload, which creates one link entity per
 * ID. Each mapping ends by passing base-table fields through BaseTableMapper.
 */
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;


namespace HIFIS.DOMAIN.Mappers
{
    public static class VeteransMapper
    {
        #region Persistence To WCF
        /// <summary>
        /// Maps the Persistence model to a WCF DataContract.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A WCF DataContract.</returns>
        static public ArmyServicePeriod ToWCF(DATA.EntityDataModel.HIFIS_ArmyServicePeriods ef, Authentication authentication)
        {
            // Each *Name field is null when its lookup navigation is null; otherwise
            // LanguagePicker chooses between the English and French names based on the
            // authentication. The entity column ElementtTypeID feeds ElementTypeID.
            ArmyServicePeriod wcf = new ArmyServicePeriod()
            {
                ArmedConflictID = ef.ArmedConflictID,
                ArmedConflictName = ef.HIFIS_ArmedConflictsTypes == null ? null : BaseTableMapper.LanguagePicker(ef.HIFIS_ArmedConflictsTypes.NameE, ef.HIFIS_ArmedConflictsTypes.NameF, authentication),
                ArmedForceOfTypeID = ef.ArmedForceOfTypeID,
                ArmedForceOfTypeName = ef.HIFIS_ArmedForceOfTypes == null ? null : BaseTableMapper.LanguagePicker(ef.HIFIS_ArmedForceOfTypes.NameE, ef.HIFIS_ArmedForceOfTypes.NameF, authentication),
                ArmyServicePeriodID = ef.ArmyServicePeriodID,
                ArmyRoleTypeID = ef.ArmyRoleTypeID,
                ArmyRoleTypeName = ef.HIFIS_ArmyRoleTypes == null ? null : BaseTableMapper.LanguagePicker(ef.HIFIS_ArmyRoleTypes.NameE, ef.HIFIS_ArmyRoleTypes.NameF, authentication),
                ClientID = ef.ClientID,
                Comments = ef.Comments,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                ElementTypeID = ef.ElementtTypeID,
                ElementTypeName = ef.HIFIS_ArmedForcesElementTypes == null ? null : BaseTableMapper.LanguagePicker(ef.HIFIS_ArmedForcesElementTypes.NameE, ef.HIFIS_ArmedForcesElementTypes.NameF, authentication),
                IDNumberForConflict = ef.IDNumberForConflict,
                ReasonForDischargeTypeID = ef.ReasonForDischargeTypeID,
                ReasonForDischargeTypeName = ef.HIFIS_ReasonForDischargeVeteransTypes == null ? null : BaseTableMapper.LanguagePicker(ef.HIFIS_ReasonForDischargeVeteransTypes.NameE, ef.HIFIS_ReasonForDischargeVeteransTypes.NameF, authentication),
                VACCaseWorker = ef.VACCaseWorker,
                Attributes = ef.HIFIS_ArmyServicePeriods_VeternsAttributeTypes == null ? null : ef.HIFIS_ArmyServicePeriods_VeternsAttributeTypes.Select(a => a.VeteranAttributeTypeID).ToList(),
                ArmyRankID = ef.ArmyRankTypeID,
            };
            // Base-table fields are copied after the initializer has set all period fields.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        #endregion

        #region WCF To Persistence
        /// <summary>
        /// Maps the WCF DataContract to Persistence model.
        /// </summary>
        /// <param name="ef">The Persistence model.</param>
        /// <param name="wcf">The WCF DataContract.</param>
        /// <param name="authentication">The authentication DataContract.</param>
        /// <returns>A Persistence model.</returns>
        static public DATA.EntityDataModel.HIFIS_ArmyServicePeriods ToEF(DATA.EntityDataModel.HIFIS_ArmyServicePeriods ef, ArmyServicePeriod wcf, Authentication authentication)
        {
            // Updates the given entity in place and returns it; the field set matches the
            // new-entity overload below.
            ef.ArmedConflictID = wcf.ArmedConflictID;
            ef.ArmedForceOfTypeID = wcf.ArmedForceOfTypeID;
            ef.ArmyServicePeriodID = wcf.ArmyServicePeriodID;
            ef.ArmyRoleTypeID = wcf.ArmyRoleTypeID;
            ef.ClientID = wcf.ClientID;
            ef.Comments = wcf.Comments;
            ef.DateEnd = wcf.DateEnd;
            ef.DateStart = wcf.DateStart;
            ef.ElementtTypeID = wcf.ElementTypeID;
            ef.IDNumberForConflict = wcf.IDNumberForConflict;
            ef.ReasonForDischargeTypeID = wcf.ReasonForDischargeTypeID;
            ef.VACCaseWorker = wcf.VACCaseWorker;
            ef.ArmyRankTypeID = wcf.ArmyRankID;
            // The attribute collection is replaced rather than merged: Attributes [3, 5] yields
            // two new link entities with VeteranAttributeTypeID 3 and 5, while a null Attributes
            // list sets the collection to null.
            ef.HIFIS_ArmyServicePeriods_VeternsAttributeTypes = wcf.Attributes == null ? null : wcf.Attributes.Select(a => ToEF(wcf, a, authentication)).ToList();
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
            

            
        }

        /// <summary>
        /// Builds a new entity from the contract, with the same fields and attribute-link handling
        /// as the update overload above.
        /// </summary>
        static public DATA.EntityDataModel.HIFIS_ArmyServicePeriods ToEF(ArmyServicePeriod wcf, Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_ArmyServicePeriods ef = new DATA.EntityDataModel.HIFIS_ArmyServicePeriods
            {
                ArmedConflictID = wcf.ArmedConflictID,
                ArmedForceOfTypeID = wcf.ArmedForceOfTypeID,
                ArmyServicePeriodID = wcf.ArmyServicePeriodID,
                ArmyRoleTypeID = wcf.ArmyRoleTypeID,
                ClientID = wcf.ClientID,
                Comments = wcf.Comments,
                DateEnd = wcf.DateEnd,
                DateStart = wcf.DateStart,
                ElementtTypeID = wcf.ElementTypeID,
                IDNumberForConflict = wcf.IDNumberForConflict,
                ReasonForDischargeTypeID = wcf.ReasonForDischargeTypeID,
                VACCaseWorker = wcf.VACCaseWorker,
                ArmyRankTypeID = wcf.ArmyRankID,
                HIFIS_ArmyServicePeriods_VeternsAttributeTypes = wcf.Attributes == null ? null : wcf.Attributes.Select(a => ToEF(wcf, a, authentication)).ToList()
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Creates one link row per attribute ID, using the period ID carried on the contract. The
        /// contract's base-table values are then stamped onto the link as well.
        /// </summary>
        static public DATA.EntityDataModel.HIFIS_ArmyServicePeriods_VeternsAttributeTypes ToEF(ArmyServicePeriod wcf, short veteranAttributeTypeID, Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_ArmyServicePeriods_VeternsAttributeTypes ef = new DATA.EntityDataModel.HIFIS_ArmyServicePeriods_VeternsAttributeTypes
            {
                ArmyServicePeriodID = wcf.ArmyServicePeriodID,
                VeteranAttributeTypeID = veteranAttributeTypeID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        #endregion
    }
}
