using WCFContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Mapper for Client Attestations
    /// </summary>
    public static class ClientAttestationMapper
    {
        /// <summary>
        /// Maps a Client Attestation EF Object to a Client Attestation WCF Object
        /// </summary>
        /// <param name="ef">Client Attestation EF Object</param>
        /// <param name="authentication"></param>
        /// <returns>Client Attestation WCF Object</returns>
        public static WCFContracts.ClientAttestation ToWCF(DATA.EntityDataModel.HIFIS_Client_Attestation ef, WCFContracts.Authentication authentication)
        {
            // IsActive is true only when ActiveYN is "y" in either case, so "Y" gives true and "N"
            // or an empty string gives false. A null ActiveYN throws at ToLower.
            WCFContracts.ClientAttestation wcf = new WCFContracts.ClientAttestation
            {
                AttestationID = ef.AttestationID,
                ClientID = ef.ClientID,
                Date = ef.Date,
                OrganizationID = ef.OrgID,
                UserID = ef.UserID,
                AuditLogID = ef.AuditLogID,
                IsActive = ef.ActiveYN.ToLower().Equals("y")
            };
            // The shared base columns are copied onto the same contract after the fields specific
            // to this table are set.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Maps a Client Attestation WCF Object to a Client Attestation EF Object
        /// </summary>
        /// <param name="wcf">Client Attestation WCF Object</param>
        /// <param name="authentication"></param>
        /// <returns>Client Attestation EF Object</returns>
        public static DATA.EntityDataModel.HIFIS_Client_Attestation ToEF(WCFContracts.ClientAttestation wcf, WCFContracts.Authentication authentication)
        {
            // ActiveYN is written as upper-case "Y" or "N", which ToWCF reads back
            // case-insensitively, so IsActive survives a round trip.
            DATA.EntityDataModel.HIFIS_Client_Attestation ef = new DATA.EntityDataModel.HIFIS_Client_Attestation()
            {
                AttestationID = wcf.AttestationID,
                ClientID = wcf.ClientID,
                Date = wcf.Date,
                OrgID = wcf.OrganizationID,
                UserID = wcf.UserID,
                AuditLogID = wcf.AuditLogID,
                ActiveYN = wcf.IsActive ? "Y" : "N"
            };
            // In this direction the authentication is handed to the base mapper along with both
            // objects.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
