/*
 * Exposes outreach operations, covering encampments, the clients linked to them and outreach
 * services, by forwarding each call with its Authentication argument to OutreachBusinessRules and
 * returning the result unchanged. The br property builds a new rules object around the inherited
 * UnitOfWork on every read instead of keeping one, so nothing is held between calls in this class.
 * Several lists come back as a PagedList shaped by the caller's Pagination, while map lists return
 * plain lists.
 */
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class OutreachService : BaseService, IOutreachService
    {
        /// <summary>
        /// Each method reads br once, so each call uses one fresh OutreachBusinessRules instance.
        /// </summary>
        private OutreachBusinessRules br
        {
            get
            {
                return new OutreachBusinessRules(this.UnitOfWork);
            }
        }

        public WCFValidationResult CreateEncampment(Encampment wcf, Authentication authentication)
        {
            return br.CreateEncampment(wcf, authentication);
        }

        public Encampment GetEncampment(int encampmentID, Authentication authentication)
        {
            return br.GetEncampment(encampmentID, authentication);
        }

        /// <summary>
        /// Returns a PagedList built by the rules layer from the filter and Pagination passed
        /// together.
        /// </summary>
        public PagedList<Encampment> GetEncampmentList(EncampmentFilter filter,
            Pagination pagination, Authentication authentication)
        {
            return br.GetEncampmentList(filter, pagination, authentication);
        }

        /// <summary>
        /// Map info comes back as an unpaged list for the given filters.
        /// </summary>
        public List<EncampmentsMapInfo> GetMapInfoList(EncampmentFilter filters, Authentication authentication)
        {
            return br.GetMapInfoList(filters, authentication);
        }

        public Encampment GetPinInfo(int encampmentID, Authentication authentication)
        {
            return br.GetPinInfo(encampmentID, authentication);
        }

        /// <summary>
        /// Takes a full Encampment; the anonymous count and demographics updates below also take an
        /// Encampment but go to separate rules methods.
        /// </summary>
        public WCFValidationResult UpdateEncampment(Encampment encampment, Authentication authentication)
        {
            return br.UpdateEncampment(encampment, authentication);
        }

        public PagedList<EncampmentClient> GetEncampmentClients(EncampmentFilter filter, 
            Pagination pagination, Authentication authentication)
        {
            return br.GetEncampmentClients(filter, pagination, authentication);
        }

        public WCFValidationResult UpdateEncAnonCount(Encampment wcf, Authentication authentication)
        {
            return br.UpdateEncAnonCount(wcf, authentication);
        }

        /// <summary>
        /// The client ID list comes before the encampment ID here, while RemoveEncClient takes the
        /// encampment ID first.
        /// </summary>
        public WCFValidationResult InsertEncClients(List<int> clientIDs, int encampmentID, 
            Authentication authentication)
        {
            return br.InsertEncClients(clientIDs, encampmentID, authentication);
        }

        public WCFValidationResult RemoveEncClient(int encampmentID, int clientID, Authentication authentication)
        {
            return br.RemoveEncClient(encampmentID, clientID, authentication);
        }

        public EncampmentClientDemographics GetClientEncDemos(int encampmentID, Authentication authentication)
        {
            return br.GetClientEncDemos(encampmentID, authentication);
        }

        public EncampmentAnonDemographics GetAnonEncDemos(int encampmentID, Authentication authentication)
        {
            return br.GetAnonEncDemos(encampmentID, authentication);
        }

        public WCFValidationResult UpdateEncDemos(Encampment wcf, Authentication authentication)
        {
            return br.UpdateEncDemos(wcf, authentication);
        }

        /// <summary>
        /// IsClientInEnc and ToggleIsClientStillPresent both take the client ID before the
        /// encampment ID, the reverse of RemoveEncClient.
        /// </summary>
        public bool IsClientInEnc(int clientID, int encampmentID, Authentication authentication)
        {
            return br.IsClientInEnc(clientID, encampmentID, authentication);
        }

        public WCFValidationResult ToggleIsClientStillPresent(int clientID, int encampmentID, Authentication authentication)
        {
            return br.ToggleIsClientStillPresent(clientID, encampmentID, authentication);
        }

        /// <summary>
        /// The service map and pin lookups mirror the encampment ones but use OutreachServiceFilter
        /// and a service ID.
        /// </summary>
        public List<OutreachServiceMapInfo> GetSvcMapInfoList(OutreachServiceFilter filters, Authentication authentication)
        {
            return br.GetSvcMapInfoList(filters, authentication);
        }

        public OutreachServices GetSvcPinInfo(int serviceID, Authentication authentication)
        {
            return br.GetSvcPinInfo(serviceID, authentication);
        }

        public PagedList<OutreachServices> GetOutreachServicesList(OutreachServiceFilter filter,
                    Pagination pagination, Authentication authentication)
        {
            return br.GetOutreachServicesList(filter, pagination, authentication);
        }
    }
}
