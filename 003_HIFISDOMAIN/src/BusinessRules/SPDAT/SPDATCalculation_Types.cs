/*
 * Thirteen SPDAT calculation classes, each inheriting SPDATCalculation_Default without adding
 * anything. Every one therefore scores answered questions with the same per-category sums. The
 * constructors that take a client, an authentication or a pregnancy flag ignore their arguments,
 * so the result depends only on the list given to Calculate.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules.SPDAT
{
    // The SPDAT types without a calculation of their own (SPDATTypes 1-13) score with the general calculation.
    internal class SPDATCalculation_SPDAT : SPDATCalculation_Default { }
    internal class SPDATCalculation_SPDAT_F : SPDATCalculation_Default { }
    internal class SPDATCalculation_SPDATV4 : SPDATCalculation_Default { }
    internal class SPDATCalculation_SPDAT_FV2 : SPDATCalculation_Default { }
    internal class SPDATCalculation_SPDAT_Y : SPDATCalculation_Default { }
    /// <summary>
    /// clientID and authentication are accepted but not stored or used. Two calls with different
    /// clients score identical answer lists the same way.
    /// </summary>
    internal class SPDATCalculation_SPDAT_VI : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI(int clientID, Authentication authentication) { } }
    internal class SPDATCalculation_SPDAT_VI_V2 : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_V2(int clientID, Authentication authentication) { } }
    internal class SPDATCalculation_SPDAT_VI_TAY : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_TAY(int clientID, Authentication authentication) { } }
    internal class SPDATCalculation_SPDAT_VI_JD : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_JD(int clientID, Authentication authentication) { } }
    internal class SPDATCalculation_SPDAT_VI_HD : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_HD(int clientID, Authentication authentication) { } }
    internal class SPDATCalculation_SPDAT_VI_PR : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_PR(int clientID, Authentication authentication) { } }
    /// <summary>
    /// isPregnant is ignored as well, so a true or false value gives the same scores.
    /// </summary>
    internal class SPDATCalculation_SPDAT_VI_F : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_F(int clientID, Authentication authentication, bool isPregnant) { } }
    internal class SPDATCalculation_SPDAT_VI_F_V2 : SPDATCalculation_Default { public SPDATCalculation_SPDAT_VI_F_V2(int clientID, Authentication authentication, bool isPregnant) { } }
}
