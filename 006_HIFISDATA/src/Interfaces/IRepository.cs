using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace HIFIS.DATA.Interfaces
{
    public interface IRepository<T> where T : class
    {
        IQueryable<T> Get();
        IQueryable<T> Get(Expression<Func<T, bool>> filter);
        T GetByID(object id);
        T Add(T entity);
        void Update(T entity);
        void Remove(T entity);
        void Remove(object id);
        void RemoveAll(Expression<Func<T, bool>> filter);
    }
}
