using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.MessageContracts
{
    /// <summary>
    /// Unwrapped with no members, so the reply body is empty.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class UploadExportFileResponse
    {
    }
}
