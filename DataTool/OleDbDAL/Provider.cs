using System;
using System.Data.Common;
using System.Data.OleDb;
using DataTool.DAL;

namespace DataTool.OleDbDAL
{
    /// <summary>
    /// Access (Jet) through System.Data.OleDb: positional ? parameters, and the new identity read
    /// by a second command on the same connection, since Jet runs one statement per command.
    /// </summary>
    internal sealed class Provider : DbProvider
    {
        public override DbConnection CreateConnection(string connectionString)
        {
            return new OleDbConnection(connectionString);
        }

        public override string Marker(string name)
        {
            return "?";
        }

        public override void SetType(DbParameter parameter, Type type)
        {
            base.SetType(parameter, type);
            // Jet rejects DBTimeStamp values with milliseconds, and binary data longer than 255
            // bytes unless it is sent as a long binary.
            if (type == typeof(DateTime))
                ((OleDbParameter)parameter).OleDbType = OleDbType.Date;
            else if (type == typeof(byte[]))
                ((OleDbParameter)parameter).OleDbType = OleDbType.LongVarBinary;
        }

        public override object InsertIdentity(DbCommand command)
        {
            command.ExecuteNonQuery();
            command.Parameters.Clear();
            command.CommandText = "select @@IDENTITY";
            return command.ExecuteScalar();
        }
    }
}
