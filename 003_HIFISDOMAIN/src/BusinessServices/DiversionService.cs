/*
 * Exposes diversion operations by forwarding each call, with its authentication, unchanged to
 * DiversionBusinessRules.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
  public class DiversionService : BaseService, IDiversionService
  {
    /// <summary>
    /// Every access builds a new DiversionBusinessRules over the current UnitOfWork, so no rule
    /// object is kept between calls.
    /// </summary>
    private DiversionBusinessRules br => new DiversionBusinessRules(UnitOfWork);
    #region Diversion

    public Diversion Get(int diversionID, Authentication authentication)
    {
      return br.Get(diversionID, authentication);
    }
    public PagedList<Diversion> GetPagedList(Authentication authentication, DiversionFilter filter, Pagination pagination)
    {
      return br.GetPagedList(authentication, filter, pagination);
    }
    public List<DiversionStatusCount> GetDiversionCounts(Authentication authentication)
    {
      return br.GetDiversionCounts(authentication);
    }

    public List<DiversionWorkFlowSteps> GetWorkFlowSteps(Authentication authentication)
    {
      return br.GetWorkFlowSteps(authentication);
    }

    public DiversionWorkFlowSteps GetWorkFlowStep(int stepid, Authentication authentication)
    {
      return br.GetWorkFlowStep(stepid, authentication);
    }

    /// <summary>
    /// Returns the rules' validation result as it is; this layer adds no checks of its own.
    /// </summary>
    public WCFValidationResult UpdateWorkFlowStep(DiversionWorkFlowSteps wcf, Authentication authentication)
    {
      return br.UpdateWorkFlowStep(wcf, authentication);
    }

    public WCFValidationResult Insert(Diversion pClientTurnAway, Authentication authentication)
    {
      return br.Insert(pClientTurnAway, authentication);
    }
    public WCFValidationResult Update(Diversion diversion, Authentication authentication)
    {
      return br.Update(diversion, authentication);
    }
    public WCFValidationResult Cancel(int diversionID, Authentication authentication)
    {
      return br.Cancel(diversionID, authentication);
    }
    public WCFValidationResult Remove(int diversionID, Authentication authentication)
    {
      return br.Remove(diversionID, authentication);
    }

    #endregion Diversion

  }
}
