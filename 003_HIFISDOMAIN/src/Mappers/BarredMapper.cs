/*
 * Converts client barred periods between entity-model rows and the WCF Barred contract, in both
 * directions. The ToWCF overloads and ToWCF_Mini read related rows through navigation properties:
 * client and person names, organization links and barred modules. Each mapping ends with
 * BaseTableMapper, which copies or stamps the audit and row-version fields. On the way back, ToEF
 * builds a new row or overwrites an existing one, and ToEFChild adds one organization link per
 * call. Navigation properties are dereferenced without null checks, so the client, person and
 * organization must be present.
 */
using System.Linq;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;
using ef = HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    public static class BarredMapper
    {
        /// <summary>
        /// Full mapping for showing one barred period, including comments, on-behalf person and
        /// both aka names. SelectedSPs is left unset here.
        /// </summary>
        public static WCF.Barred ToWCF(ef.HIFIS_Client_Barred_Periods EF, Authentication authentication)
        {
            WCF.Barred Barred = new WCF.Barred();
            Barred.ClientBarredPeriodID = EF.ClientBarredPeriodID;
            Barred.ClientID = EF.ClientID;
            Barred.Comments = EF.Comments;
            Barred.DateEnd = EF.DateEnd;
            Barred.DateStart = EF.DateStart;
            Barred.OnBehalfOfPersonID = EF.OnBehalfOfPersonID;
            Barred.ReasonBarredTypeID = EF.ReasonBarredTypeID;
            // Names pass through OrgNames, so an organization the caller may not see comes back as
            // the Private label instead of its name.
            Barred.SelectedProviderNames = EF.HIFIS_Organizations_Client_Barred_Periods.Select(sp => sp.HIFIS_Organizations).ToList().OrgNames(authentication);
            Barred.ModuleTypes = EF.HIFIS_Barred_Modules.Select(a => a.ServiceRestrictionModuleTypeID).ToList();

            Barred.Aka1 = EF.HIFIS_Clients.HIFIS_People.Aka1;
            Barred.Aka2 = EF.HIFIS_Clients.HIFIS_People.Aka2;
            Barred.ClientFirstName = EF.HIFIS_Clients.HIFIS_People.FirstName;
            Barred.ClientLastName = EF.HIFIS_Clients.HIFIS_People.LastName;
            BaseTableMapper.ToWCF(Barred, EF);
            return Barred;
        }
        
        /// <summary>
        /// Lighter mapping that skips Comments, OnBehalfOfPersonID and the aka names. Unlike ToWCF,
        /// it also fills SelectedSPs with the raw organization IDs, in the same order as
        /// SelectedProviderNames.
        /// </summary>
        public static WCF.Barred ToWCF_Mini(ef.HIFIS_Client_Barred_Periods EF, Authentication authentication)
        {
            WCF.Barred Barred = new WCF.Barred();
            Barred.ClientBarredPeriodID = EF.ClientBarredPeriodID;
            Barred.ClientID = EF.ClientID;
            Barred.DateEnd = EF.DateEnd;
            Barred.DateStart = EF.DateStart;
            Barred.ReasonBarredTypeID = EF.ReasonBarredTypeID;
            Barred.SelectedProviderNames = EF.HIFIS_Organizations_Client_Barred_Periods.Select(sp => sp.HIFIS_Organizations).ToList().OrgNames(authentication);
            Barred.SelectedSPs = EF.HIFIS_Organizations_Client_Barred_Periods.Select(sp => sp.HIFIS_Organizations.OrganizationID).ToList();
            Barred.ModuleTypes = EF.HIFIS_Barred_Modules.Select(a => a.ServiceRestrictionModuleTypeID).ToList();
            Barred.ClientFirstName = EF.HIFIS_Clients.HIFIS_People.FirstName;
            Barred.ClientLastName = EF.HIFIS_Clients.HIFIS_People.LastName;
            BaseTableMapper.ToWCF(Barred, EF);
            return Barred;
        }

        /// <summary>
        /// Builds a Barred for a single organization's link to a barred period. The period's own
        /// fields are read through the link's parent, and OrgName and
        /// OrganizationClientBarredPeriodID come from the link. ModuleTypes and the provider lists
        /// stay unset.
        /// </summary>
        public static WCF.Barred ToWCF(ef.HIFIS_Organizations_Client_Barred_Periods ef, Authentication authentication)
        {

            WCF.Barred Barred = new WCF.Barred();
            Barred.ClientBarredPeriodID = ef.ClientBarredPeriodID;
            Barred.ClientID = ef.HIFIS_Client_Barred_Periods.ClientID;
            Barred.Comments = ef.HIFIS_Client_Barred_Periods.Comments;
            Barred.DateEnd = ef.HIFIS_Client_Barred_Periods.DateEnd;
            Barred.DateStart = ef.HIFIS_Client_Barred_Periods.DateStart;
            Barred.OnBehalfOfPersonID = ef.HIFIS_Client_Barred_Periods.OnBehalfOfPersonID;
            Barred.OrganizationID = ef.OrganizationID;
            Barred.OrgName = ef.HIFIS_Organizations.OrgName(authentication);
            Barred.ReasonBarredTypeID = ef.HIFIS_Client_Barred_Periods.ReasonBarredTypeID;

            Barred.Aka1 = ef.HIFIS_Client_Barred_Periods.HIFIS_Clients.HIFIS_People.Aka1;
            Barred.Aka2 = ef.HIFIS_Client_Barred_Periods.HIFIS_Clients.HIFIS_People.Aka2;
            Barred.ClientFirstName = ef.HIFIS_Client_Barred_Periods.HIFIS_Clients.HIFIS_People.FirstName;
            Barred.ClientLastName = ef.HIFIS_Client_Barred_Periods.HIFIS_Clients.HIFIS_People.LastName;
            Barred.OrganizationClientBarredPeriodID = ef.OrganizationClientBarredPeriodID;
            // Audit fields come from the link row, not from the parent period.
            BaseTableMapper.ToWCF(Barred, ef);
            return Barred;
        }

        /// <summary>
        /// Creates a new period row from the contract. ClientBarredPeriodID is not copied onto the
        /// row itself, although each module row takes it from the contract. Organization links are
        /// not built here; ToEFChild adds them.
        /// </summary>
        public static ef.HIFIS_Client_Barred_Periods ToEF(Barred pWCF, Authentication authentication)
        {
            ef.HIFIS_Client_Barred_Periods EF = new ef.HIFIS_Client_Barred_Periods();
            EF.ClientID = pWCF.ClientID;
            EF.Comments = pWCF.Comments;
            EF.DateEnd = pWCF.DateEnd;
            EF.DateStart = pWCF.DateStart;
            EF.OnBehalfOfPersonID = pWCF.OnBehalfOfPersonID;
            EF.ReasonBarredTypeID = pWCF.ReasonBarredTypeID;
            // A null ModuleTypes leaves the module collection null rather than empty.
            EF.HIFIS_Barred_Modules = pWCF.ModuleTypes == null ? null : pWCF.ModuleTypes.Select(bm => new ef.HIFIS_Barred_Modules() { ServiceRestrictionModuleTypeID = bm, ClientBarredPeriodID = pWCF.ClientBarredPeriodID }).ToList();
            BaseTableMapper.ToEF(EF, pWCF, authentication);
            return EF;
            
        }

        /// <summary>
        /// Overwrites the scalar fields of an existing row in place. Barred modules and
        /// organization links are left untouched, so changing them must be done separately.
        /// </summary>
        public static void ToEF(ref ef.HIFIS_Client_Barred_Periods ef , Barred pWCF, Authentication authentication)
        {
            ef.ClientBarredPeriodID = pWCF.ClientBarredPeriodID;
            ef.ClientID = pWCF.ClientID;
            ef.Comments = pWCF.Comments;
            ef.DateEnd = pWCF.DateEnd;
            ef.DateStart = pWCF.DateStart;
            ef.OnBehalfOfPersonID = pWCF.OnBehalfOfPersonID;
            ef.ReasonBarredTypeID = pWCF.ReasonBarredTypeID;
            BaseTableMapper.ToEF(ef, pWCF, authentication);
        }

        /// <summary>
        /// Appends the link for the organization at position Loop of SelectedSPs and returns the
        /// same row so calls can be chained. Loop must be a valid index into SelectedSPs. Calling
        /// this once for each index 0..Count-1 adds one link per selected provider.
        /// </summary>
        public static ef.HIFIS_Client_Barred_Periods ToEFChild(this ef.HIFIS_Client_Barred_Periods ef, Barred pWCF , int Loop, Authentication authentication)
        {
            ef.HIFIS_Organizations_Client_Barred_Periods EF = new ef.HIFIS_Organizations_Client_Barred_Periods();
            EF.OrganizationClientBarredPeriodID = pWCF.OrganizationClientBarredPeriodID;
            EF.ClientBarredPeriodID = pWCF.ClientBarredPeriodID;
            EF.OrganizationID = pWCF.SelectedSPs[Loop];
            ef.HIFIS_Organizations_Client_Barred_Periods.Add(EF);
            BaseTableMapper.ToEF(EF, pWCF, authentication);
            return ef;
        }

    }


}
