/*
 * Holds one HIFISEntities context for its whole life. Callers reach the context, set lazy loading,
 * save, and dispose the unit, which disposes the context.
 */
using System;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DATA.UnitsOfWork
{
    public class UnitOfWork : IDisposable
    {
        private readonly HIFISEntities _context;

        /// <summary>
        /// The parameterless form leaves validation on save on.
        /// </summary>
        public UnitOfWork() : this(true)
        {
        }

        /// <summary>
        /// A unit of work over a new context; lazy loading is on until SetLazyLoad(false).
        /// </summary>
        public UnitOfWork(bool validateOnSave)
        {
            _context = new HIFISEntities();
            _context.Configuration.ValidateOnSaveEnabled = validateOnSave;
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
            // Returns the count of state entries written, as DbContext.SaveChanges reports it.
            return _context.SaveChanges();
        }

        public void Dispose()
        {
            // After this the context can't be used, so neither can this unit of work.
            _context.Dispose();
        }
    }
}
