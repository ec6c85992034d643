/*
 * Gives data-access classes for entity type T database connection settings taken from
 * DatabaseHelper, plus helpers that wrap outcomes in ResultModel objects; Error and Success differ
 * only in result type and code.
 */
using System;
using Weighing.Entity;
using Weighing.Comm;

namespace Weighing
{
    public class DataDB<T> : DBService<T> where T : BaseEntity, new()
    {
        public DataDB()
        {

        }

        protected static SysOptions opt = SysOptions.Instance;

        /// <summary>
        /// Code 500 marks failure in HTTP status style; Data is optional and stays null unless
        /// passed.
        /// </summary>
        public ResultModel Error(string message, object data = null)
        {
            return new ResultModel() { Message = message, Type= ResultType.Error, Data = data, Code = 500};
        }

        public ResultModel Success(string message, object data = null)
        {
            return new ResultModel() { Message = message, Type = ResultType.Success, Data = data, Code = 200 };
        }

        /// <summary>
        /// Copies the DatabaseHelper settings into the inherited dbSet on each call, so changed
        /// settings are read again whenever this runs.
        /// </summary>
        public override DbSet GetConnString()
        {
            dbSet.DbType = DatabaseHelper.DbType;
            dbSet.DbPath = DatabaseHelper.DatabasePath;
            dbSet.DbUrl = DatabaseHelper.DatabaseURL;
            dbSet.DbName = DatabaseHelper.DatabaseName;
            dbSet.DbUser = DatabaseHelper.DatabaseUser;
            dbSet.DbPassword = DatabaseHelper.DatabasePassword;
            dbSet.DbPort = DatabaseHelper.DatabasePort.ToInt32();
            dbSet.IsConfig = false;
            return dbSet;
        }
    }
}
