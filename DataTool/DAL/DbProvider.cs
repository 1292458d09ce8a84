using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using DataTool.DBUtility;

namespace DataTool.DAL
{
    /// <summary>
    /// What differs between the ADO.NET providers: the connection class, how a parameter is
    /// written in the SQL text, provider parameter types, and how an insert returns the new
    /// identity. The SQL itself is shared (see Table).
    /// </summary>
    internal abstract class DbProvider
    {
        private static readonly Dictionary<Type, DbType> DbTypes = new Dictionary<Type, DbType>
        {
            { typeof(int), DbType.Int32 },
            { typeof(bool), DbType.Boolean },
            { typeof(DateTime), DbType.DateTime },
            { typeof(string), DbType.String },
            { typeof(byte[]), DbType.Binary },
        };

        public abstract DbConnection CreateConnection(string connectionString);

        /// <summary>The placeholder for the named parameter in the SQL text.</summary>
        public abstract string Marker(string name);

        /// <summary>Runs the insert command and returns the identity value it generated.</summary>
        public abstract object InsertIdentity(DbCommand command);

        public virtual void SetType(DbParameter parameter, Type type)
        {
            parameter.DbType = DbTypes[type];
        }

        /// <summary>
        /// Opens a new connection with the current PubConstant.ConnectionString, builds the
        /// command with one parameter per (column, value) pair in the given order (null is sent as
        /// DBNull), and hands it to run.
        /// </summary>
        public TResult Run<TResult>(string sql, IEnumerable<KeyValuePair<PropertyInfo, object>> args, Func<DbCommand, TResult> run)
        {
            using (DbConnection connection = CreateConnection(PubConstant.ConnectionString))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (KeyValuePair<PropertyInfo, object> arg in args)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@" + arg.Key.Name;
                    SetType(parameter, Nullable.GetUnderlyingType(arg.Key.PropertyType) ?? arg.Key.PropertyType);
                    parameter.Value = arg.Value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                connection.Open();
                return run(command);
            }
        }
    }
}
