// Stand-in for FreeSql.Repository / FreeSql.DbContext (namespace FreeSql): IUnitOfWork and IBaseRepository,
// with a unit of work being one connection and one transaction.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

namespace FreeSql
{
    public interface IUnitOfWork : IDisposable
    {
        IBaseRepository<T> GetRepository<T>() where T : class;
        void Commit();
        void Rollback();
    }

    public interface IBaseRepository<T> where T : class
    {
        /// <summary>The database; inside a unit of work its statements join the unit's transaction.</summary>
        IFreeSql Orm { get; }
        IUnitOfWork UnitOfWork { get; set; }
        ISelect<T> Select { get; }
        T Insert(T entity);
        List<T> Insert(IEnumerable<T> entitys);
        T InsertOrUpdate(T entity);
        int Update(T entity);
        int Delete(Expression<Func<T, bool>> predicate);
    }

    internal class UnitOfWork : IUnitOfWork
    {
        private readonly FreeSqlOrm _orm;
        private DbConnection _conn;
        internal DbTransaction Transaction;

        internal UnitOfWork(FreeSqlOrm orm) { _orm = orm.Scoped(this); }

        /// <summary>Opens the connection and begins the transaction on first use.</summary>
        internal DbConnection Connection()
        {
            if (_conn == null)
            {
                _conn = _orm.CreateConnection();
                _conn.Open();
                Transaction = _conn.BeginTransaction();
            }
            return _conn;
        }

        public IBaseRepository<T> GetRepository<T>() where T : class { return new BaseRepository<T>(_orm); }

        internal FreeSqlOrm Orm => _orm;

        public void Commit()
        {
            Transaction?.Commit();
            Close();
        }

        public void Rollback()
        {
            Transaction?.Rollback();
            Close();
        }

        private void Close()
        {
            Transaction?.Dispose();
            Transaction = null;
            _conn?.Dispose();
            _conn = null;
        }

        /// <summary>What is not committed is rolled back.</summary>
        public void Dispose() { Rollback(); }
    }

    internal class BaseRepository<T> : IBaseRepository<T> where T : class
    {
        private FreeSqlOrm _orm;
        private IUnitOfWork _uow;

        internal BaseRepository(FreeSqlOrm orm)
        {
            _orm = orm;
            _uow = orm.Uow;
        }

        public IFreeSql Orm => _orm;

        public IUnitOfWork UnitOfWork
        {
            get => _uow;
            set
            {
                _uow = value;
                _orm = value is UnitOfWork u ? _orm.Scoped(u) : _orm.Scoped(null);
            }
        }

        public ISelect<T> Select => _orm.Select<T>();

        public T Insert(T entity)
        {
            Insert<T>.InsertOne(_orm, entity, true);
            return entity;
        }

        public List<T> Insert(IEnumerable<T> entitys)
        {
            var list = entitys?.ToList() ?? new List<T>();
            foreach (var e in list) Insert<T>.InsertOne(_orm, e, true);
            return list;
        }

        /// <summary>Updates the row with the entity's key when there is one, else inserts it.</summary>
        public T InsertOrUpdate(T entity)
        {
            var table = _orm.Table<T>();
            var key = table.Primary;
            if (key != null)
            {
                object value = key.Property.GetValue(entity);
                bool empty = value == null || (key.IsIdentity && Convert.ToInt64(value) == 0) || (value is string s && s.Length == 0);
                if (!empty)
                {
                    var exp = new Internal.ExpressionSql(_orm, table, null, new Dictionary<string, object>());
                    string where = " WHERE " + _orm.Quote(key.Name) + " = " + exp.Param(value);
                    long count = _orm.Run("SELECT count(1) FROM " + _orm.Quote(table.Name) + where, exp.Parameters, cmd => Convert.ToInt64(cmd.ExecuteScalar()));
                    if (count > 0)
                    {
                        Update(entity);
                        return entity;
                    }
                }
            }
            return Insert(entity);
        }

        /// <summary>Updates every column of the row with the entity's key.</summary>
        public int Update(T entity)
        {
            var table = _orm.Table<T>();
            var key = table.Primary;
            if (key == null) return 0;
            var exp = new Internal.ExpressionSql(_orm, table, null, new Dictionary<string, object>());
            var sets = table.Columns.Where(c => !c.IsPrimary && !c.IsIdentity && c.CanUpdate)
                .Select(c => _orm.Quote(c.Name) + " = " + exp.Param(c.Property.GetValue(entity))).ToList();
            if (sets.Count == 0) return 0;
            string sql = "UPDATE " + _orm.Quote(table.Name) + " SET " + string.Join(", ", sets) + " WHERE " + _orm.Quote(key.Name) + " = " + exp.Param(key.Property.GetValue(entity));
            return _orm.Run(sql, exp.Parameters, cmd => cmd.ExecuteNonQuery());
        }

        public int Delete(Expression<Func<T, bool>> predicate) { return _orm.Delete<T>().Where(predicate).ExecuteAffrows(); }
    }
}
