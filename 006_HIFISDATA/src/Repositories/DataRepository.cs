using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.UnitsOfWork;

namespace HIFIS.DATA.Repositories
{
    /// <summary>
    /// Works on one DbSet of the unit of work's context. Adds, updates and removals are only
    /// tracked there; no method here saves them.
    /// </summary>
    public class DataRepository<T> : IRepository<T> where T : class
    {
        private readonly UnitOfWork _unitOfWork;
        private readonly DbSet<T> _set;

        public DataRepository(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
            // The set is taken once, so this repository stays bound to the context the unit of
            // work held at construction.
            _set = unitOfWork.GetDataContext().Set<T>();
        }

        /// <summary>
        /// The entities that pass the filter, with the navigation properties named in includeProperties
        /// (comma separated) loaded, in the order orderBy gives.
        /// </summary>
        public IQueryable<T> Get(Expression<Func<T, bool>> filter = null, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "")
        {
            IQueryable<T> query = _set;
            if (filter != null)
                query = query.Where(filter);
            // A null list counts as empty. Blank entries are dropped and names are trimmed, so "A,
            // B" includes A and B.
            foreach (var includeProperty in (includeProperties ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (IsPropertyPath(typeof(T), includeProperty.Trim()))
                    query = query.Include(includeProperty.Trim());
            return orderBy != null ? orderBy(query) : query;
        }

        /// <summary>
        /// Whether each name of the dotted path is a property of the type before it (of the element type for a collection).
        /// Some rules name navigation properties of the original model that this model lacks; an Include only loads ahead
        /// what lazy loading loads anyway, so such a path is skipped.
        /// </summary>
        private static bool IsPropertyPath(Type type, string path)
        {
            foreach (string name in path.Split('.'))
            {
                PropertyInfo property = type.GetProperty(name);
                if (property == null)
                    return false;
                // For a generic property type the first type argument is followed, which gives the
                // element of a collection or the inner type of a Nullable.
                type = property.PropertyType.IsGenericType ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType;
            }
            return true;
        }

        public DbSet<T> DbContext()
        {
            return _set;
        }

        /// <summary>
        /// The number of entities that pass the query.
        /// </summary>
        public int Count(Expression<Func<T, bool>> query)
        {
            return _set.Count(query);
        }

        /// <summary>
        /// The entity whose key is id; an id of another integer type than the key (e.g. an int for a short key)
        /// is converted to the type of T's [Key] property first.
        /// </summary>
        public T GetByID(object id)
        {
            if (id == null)
                return null;
            // Only a single-property key is converted; any other id goes to Find unchanged.
            if (KeyProperties.Length == 1)
            {
                Type keyType = Nullable.GetUnderlyingType(KeyProperties[0].PropertyType) ?? KeyProperties[0].PropertyType;
                // Only primitive-to-primitive conversion happens. For example, int 7 becomes short
                // 7 for a short key, and int 40000 overflows, so the result is null.
                if (id.GetType() != keyType && keyType.IsPrimitive && id.GetType().IsPrimitive)
                {
                    try
                    {
                        id = Convert.ChangeType(id, keyType, CultureInfo.InvariantCulture);
                    }
                    catch (OverflowException)
                    {
                        return null; // no key of the key's type has this value
                    }
                }
            }
            return _set.Find(id);
        }

        /// <summary>
        /// This is computed once per closed type T, because a static field is shared by each
        /// DataRepository of the same T.
        /// </summary>
        private static readonly PropertyInfo[] KeyProperties = typeof(T).GetProperties()
            .Where(p => p.IsDefined(typeof(KeyAttribute), true)).ToArray();

        public T Add(T entity)
        {
            return _set.Add(entity);
        }

        public void Add(IEnumerable<T> entities)
        {
            _set.AddRange(entities);
        }

        public void Update(T entity)
        {
            var context = _unitOfWork.GetDataContext();
            // A detached entity is attached first; setting Modified then marks every property, so
            // all of them are written on save.
            if (context.Entry(entity).State == EntityState.Detached)
                _set.Attach(entity);
            context.Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// Copies the values of the scalar properties of values onto entityToUpdate.
        /// </summary>
        public void Update(T entityToUpdate, T values)
        {
            // Only scalar values are copied; navigation properties of entityToUpdate keep their
            // current values.
            _unitOfWork.GetDataContext().Entry(entityToUpdate).CurrentValues.SetValues(values);
        }

        public void Remove(T entity)
        {
            // Remove needs a tracked entity, so a detached one is attached first.
            if (_unitOfWork.GetDataContext().Entry(entity).State == EntityState.Detached)
                _set.Attach(entity);
            _set.Remove(entity);
        }

        public void Remove(object id)
        {
            T entity = GetByID(id);
            // An id with no matching entity removes nothing and raises no error.
            if (entity != null)
                Remove(entity);
        }

        /// <summary>
        /// Removes the entities that pass the filter; returns this repository, so that an Add of their replacements can follow.
        /// </summary>
        public IRepository<T> RemoveAll(Expression<Func<T, bool>> filter)
        {
            // Enumerating the query loads every matching entity; the rows are deleted only when
            // the context saves.
            _set.RemoveRange(_set.Where(filter));
            return this;
        }

        /// <summary>
        /// Removes the entities whose keys are listed.
        /// </summary>
        public void RemoveAll<TKey>(IEnumerable<TKey> ids)
        {
            // Each id costs one Find, and ids that match nothing are skipped.
            foreach (TKey id in ids)
                Remove(id);
        }
    }
}
