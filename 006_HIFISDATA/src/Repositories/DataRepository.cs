using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.UnitsOfWork;

namespace HIFIS.DATA.Repositories
{
    public class DataRepository<T> : IRepository<T> where T : class
    {
        private readonly UnitOfWork _unitOfWork;
        private readonly DbSet<T> _set;

        public DataRepository(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _set = unitOfWork.GetDataContext().Set<T>();
        }

        public IQueryable<T> Get()
        {
            return _set;
        }

        public IQueryable<T> Get(Expression<Func<T, bool>> filter)
        {
            return _set.Where(filter);
        }

        public T GetByID(object id)
        {
            return id == null ? null : _set.Find(id);
        }

        public T Add(T entity)
        {
            return _set.Add(entity);
        }

        public void Update(T entity)
        {
            var context = _unitOfWork.GetDataContext();
            if (context.Entry(entity).State == EntityState.Detached)
                _set.Attach(entity);
            context.Entry(entity).State = EntityState.Modified;
        }

        public void Remove(T entity)
        {
            if (_unitOfWork.GetDataContext().Entry(entity).State == EntityState.Detached)
                _set.Attach(entity);
            _set.Remove(entity);
        }

        public void Remove(object id)
        {
            T entity = GetByID(id);
            if (entity != null)
                Remove(entity);
        }

        public void RemoveAll(Expression<Func<T, bool>> filter)
        {
            _set.RemoveRange(_set.Where(filter));
        }
    }
}
