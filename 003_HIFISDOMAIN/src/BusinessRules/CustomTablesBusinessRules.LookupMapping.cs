/*
 * Projects any lookup entity onto LkpTables by copying its ID, NameE and NameF values, then sorts
 * the result by ID. The copy is built as an expression tree, so the projection stays part of the
 * query rather than running in memory.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.DOMAIN.Classes;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        private IQueryable<LkpTables> FetchLookup<T>(IQueryable<T> lookup)
        {
            var lookupSorted = from l in lookup.Select(GetLookupMapper<T>()) orderby l.ID select l;
            var r = lookupSorted.AsQueryable();

            return r;
        }

        private static Expression<Func<T, LkpTables>> GetLookupMapper<T>()
        {
            var parameter = Expression.Parameter(typeof(T), "p");

            // T must expose properties with exactly these names, with types that fit LkpTables, or
            // Expression.Property or Bind throws while the mapper is built.
            var assignments =
               new[] { "ID", "NameE", "NameF" }
                   .Select(propName => new { propName, source = Expression.Property(parameter, propName) })
                   .Select(a => new { a.propName, a.source, target = typeof(LkpTables).GetProperty(a.propName) })
                   .Select(a => Expression.Bind(a.target, a.source));

            var dest = Expression.New(typeof(LkpTables));

            var memberInit = Expression.MemberInit(dest, assignments);

            return Expression.Lambda<Func<T, LkpTables>>(memberInit, parameter);
        }
    }
}
