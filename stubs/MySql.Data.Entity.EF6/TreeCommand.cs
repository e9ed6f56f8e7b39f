// Stand-in for MySql.Data.Entity.EF6: the command Entity Framework runs for one command tree. A query tree is
// evaluated by TreeEvaluator; an insert, update or delete tree is sent as parameterized SQL on the connection
// and transaction Entity Framework hands over.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace MySql.Data.MySqlClient
{
    internal sealed class TreeCommand : DbCommand
    {
        private readonly DbCommandTree tree;
        private readonly MySqlCommand holder = new MySqlCommand();
        private string dmlSql, returningSql;

        /// <summary>The plain SELECT that reads each table or view the query scans.</summary>
        internal readonly Dictionary<DbScanExpression, string> ScanSql = new Dictionary<DbScanExpression, string>();

        public TreeCommand(DbCommandTree tree)
        {
            this.tree = tree;
            foreach (var p in tree.Parameters)
                holder.Parameters.Add(new MySqlParameter { ParameterName = p.Key });
            var modification = tree as DbModificationCommandTree;
            if (modification != null)
            {
                BuildDml(modification);
                CommandText = dmlSql + (returningSql == null ? "" : ";\n" + returningSql);
            }
            else
            {
                // A query tree is not turned into SQL here. CommandText only lists one plain
                // SELECT * for each table or view that is scanned. The library's SQL generator
                // writes a single SELECT that carries the joins, filters, sorting and limits to
                // the server.
                new ScanFinder(this).VisitExpression(((DbQueryCommandTree) tree).Query);
                CommandText = string.Join(";\n", ScanSql.Values);
            }
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => holder.Parameters;

        /// <summary>
        /// Cancel does nothing in this stub, so a statement that is running keeps going.
        /// MySql.Data's Entity Framework command passes Cancel on to its MySqlCommand.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub. MySql.Data's Entity Framework command passes Prepare
        /// on to its MySqlCommand.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new MySqlParameter();
        }

        internal object ParameterValue(string name, TypeUsage type)
        {
            var index = holder.Parameters.IndexOf(name);
            if (index < 0)
                throw new InvalidOperationException("No value for parameter " + name + ".");
            return TreeEvaluator.ToClr(holder.Parameters[index].Value, type);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return new TreeEvaluator(this).Run(query);
            var returning = Returning((DbModificationCommandTree) tree);
            var rowType = returning?.ResultType.EdmType as RowType;
            var table = TreeEvaluator.NewTable(rowType);
            if (ExecuteNonQuery() > 0 && rowType != null)
            {
                Run(returningSql, cmd =>
                {
                    using (var reader = cmd.ExecuteReader())
                        while (reader.Read())
                            table.Rows.Add(rowType.Properties.Select(p =>
                                TreeEvaluator.ToClr(reader[p.Name], p.TypeUsage) ?? DBNull.Value).ToArray());
                    return 0;
                });
            }
            return table.CreateDataReader();
        }

        public override int ExecuteNonQuery()
        {
            if (dmlSql == null)
                throw new NotSupportedException("A query tree is read with ExecuteReader.");
            return Run(dmlSql, cmd => cmd.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        /// <summary>Runs SQL text on the command's connection and transaction with its parameters.</summary>
        internal T Run<T>(string sql, Func<DbCommand, T> action)
        {
            using (var cmd = Connection.CreateCommand())
            {
                cmd.Transaction = Transaction;
                cmd.CommandText = sql;
                cmd.CommandTimeout = CommandTimeout;
                foreach (DbParameter p in holder.Parameters)
                {
                    var copy = cmd.CreateParameter();
                    copy.ParameterName = p.ParameterName;
                    copy.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(copy);
                }
                return action(cmd);
            }
        }

        internal static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private void BuildDml(DbModificationCommandTree modification)
        {
            var set = ((DbScanExpression) modification.Target.Expression).Target;
            var table = Quote(set.Table ?? set.Name);
            var insert = modification as DbInsertCommandTree;
            var update = modification as DbUpdateCommandTree;
            var clauses = (insert != null ? insert.SetClauses : update?.SetClauses ?? new List<DbModificationClause>())
                .Cast<DbSetClause>().ToList();
            var columns = clauses.Select(c => Quote(((DbPropertyExpression) c.Property).Property.Name)).ToList();
            var values = clauses.Select(c => Sql(c.Value)).ToList();
            string where;
            if (insert != null)
            {
                dmlSql = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";
                where = string.Join(" AND ", set.ElementType.KeyMembers.Select(k =>
                {
                    var i = clauses.FindIndex(c => ((DbPropertyExpression) c.Property).Property.Name == k.Name);
                    return Quote(k.Name) + " = " + (i < 0 ? "LAST_INSERT_ID()" : values[i]);
                }));
            }
            else if (update != null)
            {
                where = Sql(update.Predicate);
                var assignments = columns.Select((c, i) => c + " = " + values[i]).ToList();
                // With nothing to set, a key set to itself still reports the matched row.
                if (assignments.Count == 0)
                    assignments.Add(Quote(set.ElementType.KeyMembers[0].Name) + " = " + Quote(set.ElementType.KeyMembers[0].Name));
                dmlSql = "UPDATE " + table + " SET " + string.Join(", ", assignments) + " WHERE " + where;
            }
            else
            {
                where = Sql(((DbDeleteCommandTree) modification).Predicate);
                dmlSql = "DELETE FROM " + table + " WHERE " + where;
            }
            var returning = Returning(modification) as DbNewInstanceExpression;
            if (returning != null)
            {
                var names = ((RowType) returning.ResultType.EdmType).Properties;
                var select = returning.Arguments.Select((a, i) =>
                    Quote(((DbPropertyExpression) a).Property.Name) + " AS " + Quote(names[i].Name));
                returningSql = "SELECT " + string.Join(", ", select) + " FROM " + table + " WHERE " + where;
            }
        }

        private static DbExpression Returning(DbModificationCommandTree modification)
        {
            return (modification as DbInsertCommandTree)?.Returning ?? (modification as DbUpdateCommandTree)?.Returning;
        }

        /// <summary>SQL for a predicate or value of a modification tree; constants become parameters.</summary>
        private string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.And:
                    return "(" + Sql(((DbBinaryExpression) e).Left) + " AND " + Sql(((DbBinaryExpression) e).Right) + ")";
                case DbExpressionKind.Or:
                    return "(" + Sql(((DbBinaryExpression) e).Left) + " OR " + Sql(((DbBinaryExpression) e).Right) + ")";
                case DbExpressionKind.Not:
                    return "NOT (" + Sql(((DbNotExpression) e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression) e).Argument) + " IS NULL)";
                case DbExpressionKind.Equals:
                case DbExpressionKind.NotEquals:
                case DbExpressionKind.LessThan:
                case DbExpressionKind.LessThanOrEquals:
                case DbExpressionKind.GreaterThan:
                case DbExpressionKind.GreaterThanOrEquals:
                    var c = (DbComparisonExpression) e;
                    var op = new[] { " = ", " <> ", " < ", " <= ", " > ", " >= " }[new[]
                    {
                        DbExpressionKind.Equals, DbExpressionKind.NotEquals, DbExpressionKind.LessThan,
                        DbExpressionKind.LessThanOrEquals, DbExpressionKind.GreaterThan, DbExpressionKind.GreaterThanOrEquals
                    }.ToList().IndexOf(e.ExpressionKind)];
                    return "(" + Sql(c.Left) + op + Sql(c.Right) + ")";
                case DbExpressionKind.Property:
                    return Quote(((DbPropertyExpression) e).Property.Name);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Constant:
                    var p = new MySqlParameter("@p" + holder.Parameters.Count, ((DbConstantExpression) e).Value);
                    holder.Parameters.Add(p);
                    return p.ParameterName;
            }
            // In this stub, an insert, update or delete can only hold AND, OR, NOT, IS NULL, the
            // six comparisons, columns, NULL and constants. Anything else, such as arithmetic or a
            // function call, throws here. The library's generator writes SQL for those too.
            throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in cannot write " + e.ExpressionKind + " in an insert, update or delete.");
        }

        /// <summary>Collects the scans of a query tree in order, named by their binding variable (Extent1, ...).</summary>
        private sealed class ScanFinder : BasicExpressionVisitor
        {
            private readonly TreeCommand command;
            private readonly Dictionary<DbScanExpression, string> aliases = new Dictionary<DbScanExpression, string>();

            public ScanFinder(TreeCommand command)
            {
                this.command = command;
            }

            protected override void VisitExpressionBindingPre(DbExpressionBinding binding)
            {
                var scan = binding.Expression as DbScanExpression;
                if (scan != null)
                    aliases[scan] = binding.VariableName;
                base.VisitExpressionBindingPre(binding);
            }

            public override void Visit(DbScanExpression expression)
            {
                string alias;
                if (!aliases.TryGetValue(expression, out alias))
                    alias = "Extent" + (command.ScanSql.Count + 1);
                var set = expression.Target;
                command.ScanSql[expression] = "SELECT *\nFROM " + Quote(set.Table ?? set.Name) + " AS " + Quote(alias);
            }
        }
    }
}
