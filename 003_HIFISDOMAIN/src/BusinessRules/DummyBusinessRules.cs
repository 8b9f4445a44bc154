/*
 * Counts every client row through a repository created for the call, with no filter applied.
 */
using System;
using System.Linq;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using WCF = HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessRules
{
    class DummyBusinessRules : BaseBusinessRules
    {
        internal DummyBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork) { }

        /// <summary>
        /// Counts in int and then widens the total to long.
        /// </summary>
        internal long getDummyCount()
        {
            DataRepository<HIFIS_Clients> drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            int count = drClients.Get().Count();
            return count;
        }
    }
}
