using System;
using DataTool.DAL;

namespace DataTool.DALFactory
{
    /// <summary>
    /// Picks the data access layer by name: "DataTool.SQLServerDAL" (SQL Server) or
    /// "DataTool.OleDbDAL" (Access). Both live in this assembly, each as a class named Provider in
    /// the namespace of that name. Every BLL object resolves it from the value current when the
    /// object is made.
    /// </summary>
    public sealed class DataAccess
    {
        public static string AssemblyPath = "DataTool.SQLServerDAL";

        internal static Table<T> Create<T>() where T : new()
        {
            var provider = typeof(DataAccess).Assembly.CreateInstance(AssemblyPath + ".Provider") as DbProvider;
            if (provider == null)
                throw new InvalidOperationException("No data access layer named " + AssemblyPath);
            return new Table<T>(provider);
        }
    }
}
