using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DataTool.Model.database;

namespace DataTool.DAL
{
    /// <summary>
    /// The SQL shared by both databases for the table named like the model class T. Columns are
    /// T's properties in declaration order; [Key] marks the primary key columns (in key order),
    /// [Joined] the properties read from another table and never written. Where clauses are pasted
    /// after " where " as given; a blank one means all rows.
    /// </summary>
    internal sealed class Table<T> where T : new()
    {
        private static readonly string Name = typeof(T).Name;
        private static readonly PropertyInfo[] All = typeof(T).GetProperties().OrderBy(p => p.MetadataToken).ToArray();
        private static readonly PropertyInfo[] Columns = All.Where(p => !p.IsDefined(typeof(JoinedAttribute), false)).ToArray();
        private static readonly PropertyInfo[] Keys = Columns.Where(p => p.IsDefined(typeof(KeyAttribute), false)).ToArray();
        private static readonly string Source = ReadSource();

        private static readonly KeyValuePair<PropertyInfo, object>[] NoArgs = new KeyValuePair<PropertyInfo, object>[0];

        private readonly DbProvider db;

        public Table(DbProvider db)
        {
            this.db = db;
        }

        /// <summary>
        /// The table itself, or for a model with joined properties a derived table adding them,
        /// so that where clauses can name the table's columns unqualified. For example LinkPoint
        /// reads from (select LinkPoint.*, PatrolDevicePoint.PointName, ... from LinkPoint left
        /// join PatrolDevicePoint on LinkPoint.PatroldevicePointID = ...) as t.
        /// </summary>
        private static string ReadSource()
        {
            PropertyInfo[] joined = All.Where(p => p.IsDefined(typeof(JoinedAttribute), false)).ToArray();
            if (joined.Length == 0)
                return Name;
            var join = (JoinedAttribute)joined[0].GetCustomAttributes(typeof(JoinedAttribute), false)[0];
            return "(select " + Name + ".*, " + string.Join(", ", joined.Select(p => join.Table + "." + p.Name)) +
                   " from " + Name + " left join " + join.Table + " on " + Name + "." + join.On + " = " + join.Table + "." + join.On + ") as t";
        }

        private static string Where(string where)
        {
            return string.IsNullOrWhiteSpace(where) ? "" : " where " + where;
        }

        private static IEnumerable<KeyValuePair<PropertyInfo, object>> Values(T model, IEnumerable<PropertyInfo> columns)
        {
            return columns.Select(p => new KeyValuePair<PropertyInfo, object>(p, p.GetValue(model, null))).ToList();
        }

        private static IEnumerable<KeyValuePair<PropertyInfo, object>> KeyValues(object[] values)
        {
            return Keys.Take(values.Length).Select((p, i) => new KeyValuePair<PropertyInfo, object>(p, values[i])).ToList();
        }

        private string KeyWhere(int count)
        {
            return " where " + string.Join(" and ", Keys.Take(count).Select(p => p.Name + "=" + db.Marker(p.Name)));
        }

        private string InsertSql(IEnumerable<PropertyInfo> columns)
        {
            return "insert into " + Name + "(" + string.Join(",", columns.Select(p => p.Name)) + ") values (" +
                   string.Join(",", columns.Select(p => db.Marker(p.Name))) + ")";
        }

        private int NonQuery(string sql, IEnumerable<KeyValuePair<PropertyInfo, object>> args)
        {
            return db.Run(sql, args, command => command.ExecuteNonQuery());
        }

        private List<T> Query(string sql, IEnumerable<KeyValuePair<PropertyInfo, object>> args)
        {
            return db.Run(sql, args, command =>
            {
                var list = new List<T>();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    int[] ordinals = All.Select(p => Ordinal(reader, p.Name)).ToArray();
                    while (reader.Read())
                    {
                        var model = new T();
                        for (int i = 0; i < All.Length; i++)
                        {
                            // DBNull leaves the default: null, 0, false or DateTime.MinValue.
                            if (ordinals[i] < 0 || reader.IsDBNull(ordinals[i]))
                                continue;
                            Type type = Nullable.GetUnderlyingType(All[i].PropertyType) ?? All[i].PropertyType;
                            object value = reader.GetValue(ordinals[i]);
                            All[i].SetValue(model, type == typeof(byte[]) ? value : Convert.ChangeType(value, type), null);
                        }
                        list.Add(model);
                    }
                }
                return list;
            });
        }

        private static int Ordinal(DbDataReader reader, string name)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        /// <summary>Inserts into an identity table and returns the new identity (0 if none).</summary>
        public int AddIdentity(T model, params string[] skipColumns)
        {
            PropertyInfo[] columns = Columns.Where(p => !IsIdentity(p) && !skipColumns.Contains(p.Name)).ToArray();
            return db.Run(InsertSql(columns), Values(model, columns), command =>
            {
                object id = db.InsertIdentity(command);
                return id == null || id is DBNull ? 0 : Convert.ToInt32(id);
            });
        }

        private static bool IsIdentity(PropertyInfo column)
        {
            var key = (KeyAttribute)Attribute.GetCustomAttribute(column, typeof(KeyAttribute));
            return key != null && key.Identity;
        }

        /// <summary>Inserts a row of a table without identity (link tables).</summary>
        public bool Add(T model)
        {
            return NonQuery(InsertSql(Columns), Values(model, Columns)) > 0;
        }

        /// <summary>Writes every non-key column of the row with the model's key.</summary>
        public bool Update(T model)
        {
            PropertyInfo[] set = Columns.Except(Keys).ToArray();
            string sql = "update " + Name + " set " + string.Join(",", set.Select(p => p.Name + "=" + db.Marker(p.Name))) + KeyWhere(Keys.Length);
            return NonQuery(sql, Values(model, set.Concat(Keys))) > 0;
        }

        /// <summary>Deletes the row with these key values, given in primary key order.</summary>
        public bool Delete(params object[] keys)
        {
            return NonQuery("delete from " + Name + KeyWhere(keys.Length), KeyValues(keys)) > 0;
        }

        /// <summary>Deletes the rows whose first key is in the comma list of numbers, e.g. "1,4,7".</summary>
        public bool DeleteIds(string ids)
        {
            return NonQuery("delete from " + Name + " where " + Keys[0].Name + " in (" + ids + ")", NoArgs) > 0;
        }

        public bool DeleteWhere(string where)
        {
            return NonQuery("delete from " + Name + Where(where), NoArgs) > 0;
        }

        /// <summary>The first row matching the leading key values given, or null.</summary>
        public T GetModel(params object[] keys)
        {
            return Query("select top 1 * from " + Source + KeyWhere(keys.Length), KeyValues(keys)).FirstOrDefault();
        }

        /// <summary>The rows matching the leading key values given.</summary>
        public List<T> GetModelListByKey(params object[] keys)
        {
            return Query("select * from " + Source + KeyWhere(keys.Length), KeyValues(keys));
        }

        public List<T> GetModelList(string where)
        {
            return Query("select * from " + Source + Where(where), NoArgs);
        }

        public List<T> GetModelList(int top, string where, string order)
        {
            return Query("select top " + top + " * from " + Source + Where(where) + (string.IsNullOrWhiteSpace(order) ? "" : " order by " + order), NoArgs);
        }

        public int GetRecordCount(string where)
        {
            return db.Run("select count(*) from " + Name + Where(where), NoArgs, command => Convert.ToInt32(command.ExecuteScalar()));
        }
    }
}
