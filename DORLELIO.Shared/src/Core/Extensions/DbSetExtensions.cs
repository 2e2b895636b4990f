/*
 * Marks Entity Framework entities for deletion by id or by filter expressions; rows are deleted
 * only when the context later saves changes. Each method returns the same DbSet so calls can be
 * chained.
 */
using Microsoft.EntityFrameworkCore;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class DbSetExtensions
    {
        public static DbSet<T> RemoveById<T>(this DbSet<T> dbSet, T item) where T : class, IId
        {
            if (item == null)
                return dbSet;

            return RemoveById(dbSet, item.Id);
        }

        public static DbSet<T> RemoveById<T>(this DbSet<T> dbSet, Guid id) where T : class, IId
        {
            if (dbSet == null)
                return dbSet;

            // RemoveRange enumerates the filtered query, so matching rows are loaded and tracked
            // before being marked Deleted; no match removes nothing.
            dbSet.RemoveRange(dbSet.Where(x => x.Id.Equals(id)));

            return dbSet;
        }

        public static DbSet<T> RemoveWhere<T>(this DbSet<T> dbSet, System.Linq.Expressions.Expression<Func<T, bool>> expression) where T : class
        {
            if (dbSet == null)
                return dbSet;

            dbSet.RemoveRange(dbSet.Where(expression));

            return dbSet;
        }

        public static DbSet<T> RemoveWhere<T>(this DbSet<T> dbSet, 
            System.Linq.Expressions.Expression<Func<T, bool>> expression1,
            System.Linq.Expressions.Expression<Func<T, bool>> expression2) where T : class
        {
            if (dbSet == null)
                return dbSet;

            // The two filters combine as a logical AND.
            dbSet.RemoveRange(dbSet.Where(expression1).Where(expression2));

            return dbSet;
        }
    }
}
