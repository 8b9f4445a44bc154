/*
 * Reasons a record fails the export checks, numbered from 0 (DuplicateClient) to 4 (Unknown).
 */
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    public enum InvalidExportReason
    {

        DuplicateClient,
        DateOfBirth,
        AdmissionDate,
        TurnawayDate,
        Unknown        
    }
}
