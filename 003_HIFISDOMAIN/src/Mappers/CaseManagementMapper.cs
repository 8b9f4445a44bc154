/*
 * Turns case records into Case contracts at three levels of detail and copies case contract values
 * back onto entities. Each ToWCF method first fills the service part of the Case from the case's
 * HIFIS_Services row through ServicesMapper, and then adds the case fields. ToWCF_CaseDetails
 * builds on ToWCF_Case and adds sessions, comments and documents. The ToEF methods write onto
 * entities the caller supplies, one method for the case row and one for each client factor row.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.Linq;
using entity = HIFIS.DATA.EntityDataModel;


namespace HIFIS.DOMAIN.Mappers
{
    public static class CaseManagementMapper
    {
        #region ToWCF

        public static Case ToWCF_CaseMini(this entity.HIFIS_Cases entity, Authentication authentication)
        {
            // The service fields are filled starting from a new Case, and the result is cast back
            // to Case.
            var contract = (Case)ServicesMapper.ToWCF_ServiceMini(new Case(), entity.HIFIS_Services, authentication, false);

            contract.CaseID = entity.CaseID;
            contract.CaseStateTypeID = entity.CaseStateTypeID;
            // The case worker names come from the HIFIS_People navigation, and this shorter form
            // does not set CaseWorkerID.
            contract.CaseWorkerFirstName = entity.HIFIS_People.FirstName;
            contract.CaseWorkerLastName = entity.HIFIS_People.LastName;
            contract.DesiredOutcomeTypeID = entity.DesiredOutcomeTypeID;
            contract.DesiredOutcomeTypeName = BaseTableMapper.LanguagePicker(entity.HIFIS_DesiredOutcomeTypes.NameE, entity.HIFIS_DesiredOutcomeTypes.NameF, authentication);
            contract.TargetDate = entity.DesiredOutcomeTargetDate;


            BaseTableMapper.ToWCF(contract, entity);

            return contract;
        }

        public static Case ToWCF_Case(this entity.HIFIS_Cases entity, Authentication authentication)
        {
            var contract = (Case)ServicesMapper.ToWCF_Service(new Case(), entity.HIFIS_Services, authentication, false);

            contract.CaseID = entity.CaseID;
            contract.CaseStateTypeID = entity.CaseStateTypeID;
            contract.CaseWorkerID = entity.CaseWorkerID;
            contract.CaseWorkerFirstName = entity.HIFIS_People.FirstName;
            contract.CaseWorkerLastName = entity.HIFIS_People.LastName;
            contract.DesiredOutcomeTypeID = entity.DesiredOutcomeTypeID;
            contract.DesiredOutcomeTypeName = BaseTableMapper.LanguagePicker(entity.HIFIS_DesiredOutcomeTypes.NameE, entity.HIFIS_DesiredOutcomeTypes.NameF, authentication);
            contract.TargetDate = entity.DesiredOutcomeTargetDate;
            // Only the factor type IDs of the case's client factors are added to the list.
            contract.ClientFactors.AddRange(entity.HIFIS_Cases_ClientFactors.Select(c => c.FactorTypeID).ToList());

            BaseTableMapper.ToWCF(contract, entity);

            return contract;
        }

        /// <summary>
        /// Starts from the full ToWCF_Case result and adds the related collections.
        /// </summary>
        public static Case ToWCF_CaseDetails(entity.HIFIS_Cases entity, Authentication authentication)
        {
            var contract = ToWCF_Case(entity, authentication);

            int minutesTotal = 0;
            // Each session is mapped and its minutes are added up, so sessions of 30 and 45
            // minutes give 75.
            foreach (var session in entity.HIFIS_Sessions)
            {
                contract.Sessions.Add(SessionMapper.ToWCF(session, authentication));
                minutesTotal += (int)session.SessionMinutes;
            }

            // A total that is not above zero is stored as 0.
            contract.TotalExpendedTime = minutesTotal > 0 ? minutesTotal : (short)0;

            // The comment and document lists are assigned only when the case has any. Otherwise
            // they keep whatever the new Case holds.
            if (entity.HIFIS_Case_Comments.Count > 0)
            {
                contract.CaseComments = new List<CaseComment>();
                foreach (var comment in entity.HIFIS_Case_Comments)
                    contract.CaseComments.Add(CaseCommentMapper.ToWCF(comment, authentication));
            }

            if (entity.HIFIS_Case_Documents.Count > 0)
            {
                // Each linked document is mapped from its HIFIS_Documents row with ToWCFDisplay.
                contract.CaseDocumentsDisplay = entity.HIFIS_Case_Documents.Select(cd => DocumentsMapper.ToWCFDisplay(cd.HIFIS_Documents, authentication)).ToList();
            }

            BaseTableMapper.ToWCF(contract, entity);

            return contract;
        }
        #endregion

        #region ToEF

        internal static entity.HIFIS_Cases ToEF_Case(entity.HIFIS_Cases entity, Case contract, Authentication authentication)
        {
            
            // ServiceID and the open and close dates are read through the Service view of the
            // contract. The case's opened and closed dates follow the service's start and end
            // dates.
            entity.ServiceID = ((Service)contract).ServiceID;
            entity.CaseStateTypeID = contract.CaseStateTypeID;
            entity.CaseWorkerID = contract.CaseWorkerID;
            entity.DesiredOutcomeTypeID = contract.DesiredOutcomeTypeID;
            entity.DesiredOutcomeTargetDate = contract.TargetDate;
            entity.DateCaseOpened = ((Service)contract).DateStart;
            entity.DateCaseClosed = ((Service)contract).DateEnd;
            BaseTableMapper.ToEF(entity, contract, authentication);

            return entity;
        }

        /// <summary>
        /// Called once for each factor type, and the row gets the contract's CaseID and the given
        /// factorTypeID before the base columns are applied.
        /// </summary>
        internal static entity.HIFIS_Cases_ClientFactors ToEF_ClientFactor(entity.HIFIS_Cases_ClientFactors entity, Case contract, short factorTypeID, Authentication authentication)
        {
            entity.CaseID = contract.CaseID;
            entity.FactorTypeID = factorTypeID;
         
            BaseTableMapper.ToEF(entity, contract, authentication);

            return entity;
        }
        #endregion
    }
}
