using System;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DATA.UnitsOfWork
{
    public class UnitOfWork : IDisposable
    {
        private readonly HIFISEntities _context;

        public UnitOfWork() : this(true)
        {
        }

        public UnitOfWork(bool lazyLoad)
        {
            _context = new HIFISEntities();
            SetLazyLoad(lazyLoad);
        }

        public HIFISEntities GetDataContext()
        {
            return _context;
        }

        public void SetLazyLoad(bool lazyLoad)
        {
            _context.Configuration.LazyLoadingEnabled = lazyLoad;
        }

        public int SaveChanges()
        {
            return _context.SaveChanges();
        }

        public void Dispose()
        {
            _context.Dispose();
        }
    }
}
