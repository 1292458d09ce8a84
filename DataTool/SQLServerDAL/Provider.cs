using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DataTool.DAL;

namespace DataTool.SQLServerDAL
{
    /// <summary>
    /// SQL Server through System.Data.SqlClient: named @ parameters, and the new identity read in
    /// the same batch as the insert.
    /// </summary>
    internal sealed class Provider : DbProvider
    {
        public override DbConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        public override string Marker(string name)
        {
            return "@" + name;
        }

        public override void SetType(DbParameter parameter, Type type)
        {
            base.SetType(parameter, type);
            if (type == typeof(byte[]))
                ((SqlParameter)parameter).SqlDbType = SqlDbType.Image;
        }

        public override object InsertIdentity(DbCommand command)
        {
            command.CommandText += ";select @@IDENTITY";
            return command.ExecuteScalar();
        }
    }
}
