/*
 * Declares generic data access for one entity class: filtered, ordered queries with included
 * navigation paths, lookup by key, and adding, updating and removing single entities or many.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace HIFIS.DATA.Interfaces
{
    public interface IRepository<T> where T : class
    {
        /// <summary>
        /// The IQueryable return lets callers add operators before enumeration; all three
        /// parameters are optional.
        /// </summary>
        IQueryable<T> Get(Expression<Func<T, bool>> filter = null, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "");
        T GetByID(object id);
        T Add(T entity);
        void Add(IEnumerable<T> entities);
        void Update(T entity);
        void Update(T entityToUpdate, T values);
        void Remove(T entity);
        void Remove(object id);
        /// <summary>
        /// RemoveAll returns the repository, so calls can be chained.
        /// </summary>
        IRepository<T> RemoveAll(Expression<Func<T, bool>> filter);
    }
}
