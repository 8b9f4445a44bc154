/*
 * Answers admission checks on client stays and organization field settings through repositories
 * built on the unit of work given to the constructor. Each method builds its own repository, runs
 * a LINQ query and reduces it to a bool without writing data.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class AdmissionsBusinessRules:ServiceBusinessRules
    {
        internal AdmissionsBusinessRules(UnitOfWork UnitOfWork):base(UnitOfWork) { }

        internal bool IsClientBookedIn(int clientId, int orgId)
        {
            var staysRepo = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Stays>(UnitOfWork);

            // A stay counts when its service's first client link names the client and it has no
            // end date, and either it is at orgId or its own organization has
            // AllowConcurrentStaysYN set to "N".
            var serviceExists = staysRepo.Get().Where(s => s.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == clientId && ((s.HIFIS_Services.OrganizationID == orgId && s.DateEnd == null) || (s.HIFIS_Services.HIFIS_Organizations.AllowConcurrentStaysYN == "N" && s.DateEnd == null))).Select(s => new { s.ServiceID }).Count() > 0;
            return serviceExists;
        }

        internal bool IsExpectedBookOutDateMandatory(int orgID)
        {
            var orgsMandatoriesRepo = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Organizations_Mandatories>(UnitOfWork);
            var orgMandatoryExists = orgsMandatoriesRepo.Get()
                                      .Where(om => om.OrganizationID == orgID && om.HIFIS_Mandatories.Field == "ExpectedBookOutDate")
                                      .FirstOrDefault();
            // A missing row yields false; either flag set to "Y" or "y" makes the date mandatory.
            bool result = orgMandatoryExists != null && (orgMandatoryExists.ForcedMandatoryYN == "Y" || orgMandatoryExists.MandatoryYN == "Y" || orgMandatoryExists.ForcedMandatoryYN == "y" || orgMandatoryExists.MandatoryYN == "y");
            return result;
        }

        internal bool IsStayOverlapping(CONTRACTS.WCFContracts.DataContracts.Stay stay, int orgId)
        {
            var staysRepo = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Stays>(UnitOfWork);

            // Ranges overlap when each starts on or before the other ends, with a null end meaning
            // open-ended; existing 1–10 and new 10–15 overlap because the bounds are inclusive.
            var serviceExists = staysRepo.Get().Where(s => s.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == stay.PrimaryClientID
            && s.HIFIS_Services.OrganizationID == orgId
            && ((s.DateStart <= stay.DateEnd || stay.DateEnd == null)
            && (s.DateEnd >= stay.DateStart || s.DateEnd == null)
            )).Select(s => new { s.ServiceID }).Count() > 0;
            return serviceExists;
        }
    }
}
