/*
 * Declares an internal class named Services with no members.
 */
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts.Organizations
{
    class Services
    {
    }
}
