/*
 * Extension helpers for Entity Framework contexts and data tables. GetTableName reads the table
 * name out of the SQL that Entity Framework generates for an entity set. ToDynamic turns each
 * DataRow into an ExpandoObject keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Dynamic;
using System.Text.RegularExpressions;

namespace MelteVo.Tools
{
    public static class MyHelpers
    {
        public static string GetTableName<T>(this DbContext context) where T : class
        {
            // The DbContext overload unwraps the underlying ObjectContext and hands off to the
            // overload below.
            var objectContext = ((IObjectContextAdapter) context).ObjectContext;
            return GetTableName<T>(objectContext).Replace("`","");
        }

        public static string GetTableName<T>(this ObjectContext context) where T : class
        {
            // ToTraceString gives the SELECT for the whole set. The regex takes the text between
            // "FROM " and " AS", and removing backticks turns e.g. "FROM `db`.`account` AS
            // `Extent1`" into "db.account". With no match the result is an empty string.
            string sql = context.CreateObjectSet<T>().ToTraceString();
            Regex regex = new Regex("FROM (?<table>.*) AS");
            Match match = regex.Match(sql);

            string table = match.Groups["table"].Value;
            return table.Replace("`", "");
        }


        /// <summary>
        /// Rows keep their order; each member holds row[column] as it is, so a DBNull stays DBNull,
        /// and members are read back by column name.
        /// </summary>
        public static List<dynamic> ToDynamic(this DataTable dt)
        {
            var dynamicDt = new List<dynamic>();
            foreach (DataRow row in dt.Rows)
            {
                dynamic dyn = new ExpandoObject();
                dynamicDt.Add(dyn);
                foreach (DataColumn column in dt.Columns)
                {
                    var dic = (IDictionary<string, object>) dyn;
                    dic[column.ColumnName] = row[column];
                }
            }

            return dynamicDt;
        }
    }
}
