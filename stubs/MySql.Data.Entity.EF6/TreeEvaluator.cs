// Stand-in for MySql.Data.Entity.EF6: evaluates a store query tree in memory over the rows that plain SELECTs
// read from each table or view it scans, with SQL's rules for NULL and MySQL's case-insensitive strings.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using MySql.Data.Types;
using Row = System.Collections.Generic.Dictionary<string, object>;

namespace MySql.Data.MySqlClient
{
    internal sealed class TreeEvaluator
    {
        /// <summary>Variables bound by the expression bindings around the expression being evaluated.</summary>
        private sealed class Env
        {
            public string Name;
            public object Value;
            public Env Next;
        }

        private readonly TreeCommand command;
        private readonly Dictionary<DbScanExpression, List<object>> read = new Dictionary<DbScanExpression, List<object>>();
        private readonly Dictionary<Tuple<List<object>, string>, Dictionary<string, List<object>>> indexes =
            new Dictionary<Tuple<List<object>, string>, Dictionary<string, List<object>>>();

        public TreeEvaluator(TreeCommand command)
        {
            this.command = command;
        }

        public DbDataReader Run(DbQueryCommandTree tree)
        {
            var rowType = (RowType) ((CollectionType) tree.Query.ResultType.EdmType).TypeUsage.EdmType;
            var table = NewTable(rowType);
            // Unlike the library, which runs one generated SQL statement, this stub reads every
            // row of each scanned table. It then filters, joins, sorts and groups those rows in
            // process memory, so the cost grows with table size rather than with result size.
            foreach (Row row in List(tree.Query, null))
                table.Rows.Add(rowType.Properties.Select(p => ToClr(row[p.Name], p.TypeUsage) ?? DBNull.Value).ToArray());
            return table.CreateDataReader();
        }

        internal static DataTable NewTable(RowType rowType)
        {
            var table = new DataTable();
            if (rowType != null)
                foreach (var p in rowType.Properties)
                    table.Columns.Add(p.Name, (p.TypeUsage.EdmType as PrimitiveType)?.ClrEquivalentType ?? typeof(object));
            return table;
        }

        private static Env Bind(Env env, string name, object value)
        {
            return new Env { Name = name, Value = value, Next = env };
        }

        private List<object> List(DbExpression e, Env env)
        {
            return (List<object>) Eval(e, env);
        }

        private object Eval(DbExpression e, Env env)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return ((DbConstantExpression) e).Value;
                case DbExpressionKind.Null:
                    return null;
                case DbExpressionKind.ParameterReference:
                    return command.ParameterValue(((DbParameterReferenceExpression) e).ParameterName, e.ResultType);
                case DbExpressionKind.VariableReference:
                    var name = ((DbVariableReferenceExpression) e).VariableName;
                    for (var v = env; v != null; v = v.Next)
                        if (v.Name == name)
                            return v.Value;
                    throw new InvalidOperationException("Unbound variable " + name + ".");
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression) e;
                    var instance = (Row) Eval(property.Instance, env);
                    return instance == null ? null : instance[property.Property.Name];
                case DbExpressionKind.Scan:
                    return Scan((DbScanExpression) e);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression) e;
                    var rows = List(filter.Input.Expression, env);
                    if (filter.Input.Expression is DbScanExpression)
                        rows = Candidates(filter.Predicate, filter.Input.VariableName, rows, env) ?? rows;
                    return rows.Where(r => Bool(Eval(filter.Predicate, Bind(env, filter.Input.VariableName, r))) == true).ToList();
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression) e;
                    return List(project.Input.Expression, env)
                        .Select(r => Eval(project.Projection, Bind(env, project.Input.VariableName, r))).ToList();
                case DbExpressionKind.NewInstance:
                    var create = (DbNewInstanceExpression) e;
                    if (e.ResultType.EdmType is CollectionType)
                        return create.Arguments.Select(a => Eval(a, env)).ToList();
                    var members = ((StructuralType) e.ResultType.EdmType).Members;
                    var row = new Row();
                    for (var i = 0; i < members.Count; i++)
                        row[members[i].Name] = Eval(create.Arguments[i], env);
                    return row;
                case DbExpressionKind.Equals:
                case DbExpressionKind.NotEquals:
                case DbExpressionKind.LessThan:
                case DbExpressionKind.LessThanOrEquals:
                case DbExpressionKind.GreaterThan:
                case DbExpressionKind.GreaterThanOrEquals:
                    var left = Eval(((DbComparisonExpression) e).Left, env);
                    var right = Eval(((DbComparisonExpression) e).Right, env);
                    if (left == null || right == null)
                        return null;
                    var c = Compare(left, right);
                    switch (e.ExpressionKind)
                    {
                        case DbExpressionKind.Equals: return c == 0;
                        case DbExpressionKind.NotEquals: return c != 0;
                        case DbExpressionKind.LessThan: return c < 0;
                        case DbExpressionKind.LessThanOrEquals: return c <= 0;
                        case DbExpressionKind.GreaterThan: return c > 0;
                        default: return c >= 0;
                    }
                case DbExpressionKind.And:
                    var a1 = Bool(Eval(((DbAndExpression) e).Left, env));
                    if (a1 == false)
                        return false;
                    var a2 = Bool(Eval(((DbAndExpression) e).Right, env));
                    return a2 == false ? false : a1 == null || a2 == null ? (object) null : true;
                case DbExpressionKind.Or:
                    var o1 = Bool(Eval(((DbOrExpression) e).Left, env));
                    if (o1 == true)
                        return true;
                    var o2 = Bool(Eval(((DbOrExpression) e).Right, env));
                    return o2 == true ? true : o1 == null || o2 == null ? (object) null : false;
                case DbExpressionKind.Not:
                    var n = Bool(Eval(((DbNotExpression) e).Argument, env));
                    return n == null ? (object) null : !n.Value;
                case DbExpressionKind.IsNull:
                    return Eval(((DbIsNullExpression) e).Argument, env) == null;
                case DbExpressionKind.Case:
                    var when = (DbCaseExpression) e;
                    for (var i = 0; i < when.When.Count; i++)
                        if (Bool(Eval(when.When[i], env)) == true)
                            return Eval(when.Then[i], env);
                    return Eval(when.Else, env);
                case DbExpressionKind.Cast:
                    return ToClr(Eval(((DbCastExpression) e).Argument, env), e.ResultType);
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression) e;
                    return Function(function.Function.Name.ToUpperInvariant(), function.Arguments.Select(x => Eval(x, env)).ToArray(), e.ResultType);
                case DbExpressionKind.IsEmpty:
                    return List(((DbIsEmptyExpression) e).Argument, env).Count == 0;
                case DbExpressionKind.Element:
                    var list = List(((DbElementExpression) e).Argument, env);
                    var first = list.Count == 0 ? null : list[0];
                    return first is Row && !(e.ResultType.EdmType is RowType) ? ((Row) first).Values.First() : first;
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                    return Join((DbJoinExpression) e, env);
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    var apply = (DbApplyExpression) e;
                    var applied = new List<object>();
                    foreach (var l in List(apply.Input.Expression, env))
                    {
                        var rs = List(apply.Apply.Expression, Bind(env, apply.Input.VariableName, l));
                        if (rs.Count == 0 && e.ExpressionKind == DbExpressionKind.OuterApply)
                            rs = new List<object> { null };
                        applied.AddRange(rs.Select(r => new Row { [apply.Input.VariableName] = l, [apply.Apply.VariableName] = r }));
                    }
                    return applied;
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression) e;
                    return Sort(List(sort.Input.Expression, env), sort.Input.VariableName, sort.SortOrder, env);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression) e;
                    return List(limit.Argument, env).Take(Convert.ToInt32(Eval(limit.Limit, env))).ToList();
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression) e, env);
            }
            // In this stub, expression kinds without a case above throw NotSupportedException.
            // These include Skip, Distinct, UnionAll, Like, arithmetic and IsOf. The library
            // translates them into MySQL SQL, so LINQ queries that work against the real provider
            // can fail here.
            throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in cannot evaluate " + e.ExpressionKind + ".");
        }

        /// <summary>Reads a scanned table or view once per command, as the store types of its columns.</summary>
        private List<object> Scan(DbScanExpression scan)
        {
            List<object> rows;
            if (read.TryGetValue(scan, out rows))
                return rows;
            rows = command.Run(command.ScanSql[scan], cmd =>
            {
                var result = new List<object>();
                var properties = ((EntityType) scan.Target.ElementType).Properties;
                using (var reader = cmd.ExecuteReader())
                {
                    var ordinals = properties.Select(p => reader.GetOrdinal(p.Name)).ToArray();
                    while (reader.Read())
                    {
                        var row = new Row();
                        for (var i = 0; i < ordinals.Length; i++)
                            row[properties[i].Name] = ToClr(reader.GetValue(ordinals[i]), properties[i].TypeUsage);
                        result.Add(row);
                    }
                }
                return result;
            });
            read[scan] = rows;
            return rows;
        }

        private List<object> Join(DbJoinExpression join, Env env)
        {
            var right = List(join.Right.Expression, env);
            var result = new List<object>();
            string lv = join.Left.VariableName, rv = join.Right.VariableName;
            foreach (var l in List(join.Left.Expression, env))
            {
                var any = false;
                var leftEnv = Bind(env, lv, l);
                foreach (var r in Candidates(join.JoinCondition, rv, right, leftEnv) ?? right)
                {
                    if (Bool(Eval(join.JoinCondition, Bind(leftEnv, rv, r))) != true)
                        continue;
                    result.Add(new Row { [lv] = l, [rv] = r });
                    any = true;
                }
                if (!any && join.ExpressionKind != DbExpressionKind.InnerJoin)
                    result.Add(new Row { [lv] = l, [rv] = null });
            }
            return result;
        }

        /// <summary>
        /// When the predicate requires a column of the variable's rows to equal a value known without those rows,
        /// the rows holding that value (through a hash index kept per list and column); otherwise null. The
        /// caller still applies the whole predicate to them.
        /// </summary>
        private List<object> Candidates(DbExpression predicate, string variable, List<object> rows, Env env)
        {
            if (predicate.ExpressionKind == DbExpressionKind.And)
                return Candidates(((DbAndExpression) predicate).Left, variable, rows, env)
                    ?? Candidates(((DbAndExpression) predicate).Right, variable, rows, env);
            var equals = predicate as DbComparisonExpression;
            if (equals == null || predicate.ExpressionKind != DbExpressionKind.Equals || rows.Count > 0 && !(rows[0] is Row))
                return null;
            foreach (var sides in new[] { new[] { equals.Left, equals.Right }, new[] { equals.Right, equals.Left } })
            {
                var column = sides[0] as DbPropertyExpression;
                var owner = column?.Instance as DbVariableReferenceExpression;
                if (owner == null || owner.VariableName != variable || new VariableFinder(variable).In(sides[1]))
                    continue;
                var value = Eval(sides[1], env);
                Dictionary<string, List<object>> index;
                var id = Tuple.Create(rows, column.Property.Name);
                if (!indexes.TryGetValue(id, out index))
                {
                    indexes[id] = index = new Dictionary<string, List<object>>();
                    foreach (Row r in rows)
                    {
                        var key = Key(r[column.Property.Name]);
                        List<object> same;
                        if (!index.TryGetValue(key, out same))
                            index[key] = same = new List<object>();
                        same.Add(r);
                    }
                }
                List<object> found;
                return value != null && index.TryGetValue(Key(value), out found) ? found : new List<object>();
            }
            return null;
        }

        private sealed class VariableFinder : BasicExpressionVisitor
        {
            private readonly string name;
            private bool found;

            public VariableFinder(string name)
            {
                this.name = name;
            }

            public bool In(DbExpression expression)
            {
                VisitExpression(expression);
                return found;
            }

            public override void Visit(DbVariableReferenceExpression expression)
            {
                found |= expression.VariableName == name;
            }
        }

        /// <summary>A stable sort; NULL sorts first ascending, as in MySQL.</summary>
        private List<object> Sort(List<object> rows, string variable, IList<DbSortClause> order, Env env)
        {
            var comparer = Comparer<object[]>.Create((x, y) =>
            {
                for (var i = 0; i < order.Count; i++)
                {
                    var c = Compare(x[i], y[i]);
                    if (c != 0)
                        return order[i].Ascending ? c : -c;
                }
                return 0;
            });
            return rows.Select(r => new { Row = r, Keys = order.Select(o => Eval(o.Expression, Bind(env, variable, r))).ToArray() })
                .OrderBy(x => x.Keys, comparer).Select(x => x.Row).ToList();
        }

        private List<object> GroupBy(DbGroupByExpression group, Env env)
        {
            var members = ((RowType) ((CollectionType) group.ResultType.EdmType).TypeUsage.EdmType).Properties;
            var groups = new Dictionary<string, KeyValuePair<object[], List<object>>>();
            foreach (var r in List(group.Input.Expression, env))
            {
                var keys = group.Keys.Select(k => Eval(k, Bind(env, group.Input.VariableName, r))).ToArray();
                var key = string.Join("\u0001", keys.Select(Key));
                KeyValuePair<object[], List<object>> g;
                if (!groups.TryGetValue(key, out g))
                    groups[key] = g = new KeyValuePair<object[], List<object>>(keys, new List<object>());
                g.Value.Add(r);
            }
            // Without keys there is exactly one group, even over no rows (COUNT gives 0).
            if (groups.Count == 0 && group.Keys.Count == 0)
                groups[""] = new KeyValuePair<object[], List<object>>(new object[0], new List<object>());
            var result = new List<object>();
            foreach (var g in groups.Values)
            {
                var row = new Row();
                for (var i = 0; i < group.Keys.Count; i++)
                    row[members[i].Name] = g.Key[i];
                for (var i = 0; i < group.Aggregates.Count; i++)
                    row[members[group.Keys.Count + i].Name] = Aggregate(group.Aggregates[i], g.Value, group.Input.GroupVariableName, env);
                result.Add(row);
            }
            return result;
        }

        private object Aggregate(DbAggregate aggregate, List<object> rows, string variable, Env env)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null)
                throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in cannot evaluate a group aggregate.");
            var values = rows.Select(r => function.Arguments.Count == 0 ? 1 : Eval(function.Arguments[0], Bind(env, variable, r)))
                .Where(v => v != null).ToList();
            if (function.Distinct)
                values = values.GroupBy(Key).Select(g => g.First()).ToList();
            object result;
            switch (function.Function.Name.ToUpperInvariant())
            {
                case "COUNT":
                case "BIGCOUNT":
                    result = values.Count;
                    break;
                // Only COUNT and BIGCOUNT are counted in this stub. SUM, MIN, MAX, AVG and other
                // aggregates throw, where the library writes them as SQL aggregates.
                default:
                    throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in cannot evaluate aggregate " + function.Function.Name + ".");
            }
            return ToClr(result, aggregate.ResultType);
        }

        /// <summary>Entity Framework's canonical date functions.</summary>
        private static object Function(string name, object[] args, TypeUsage type)
        {
            if (args.Any(a => a == null))
                return null;
            var d = args.Length > 0 && args[0] is DateTime ? (DateTime) args[0] : default(DateTime);
            object r;
            switch (name)
            {
                case "YEAR": r = d.Year; break;
                case "MONTH": r = d.Month; break;
                case "DAY": r = d.Day; break;
                case "TRUNCATETIME": r = d.Date; break;
                // This stub knows only four canonical functions: YEAR, MONTH, DAY and
                // TRUNCATETIME. Every other one throws, including the string, math and other date
                // functions. The library maps those to MySQL functions in its SQL.
                default: throw new NotSupportedException("The MySql.Data.Entity.EF6 stand-in cannot evaluate function " + name + ".");
            }
            return ToClr(r, type);
        }

        private static bool? Bool(object value)
        {
            return value == null ? (bool?) null : Convert.ToBoolean(value);
        }

        /// <summary>Orders two non-null values as MySQL does; strings compare without case and trailing spaces.</summary>
        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            // Here, strings always compare without case and with trailing spaces trimmed, whatever
            // the column's collation. Under a binary or case-sensitive collation, MySQL itself
            // would tell "a" from "A", so results can differ from the real server.
            if (a is string && b is string)
                return string.Compare(((string) a).TrimEnd(' '), ((string) b).TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
            if (a is DateTime && b is DateTime)
                return ((DateTime) a).CompareTo((DateTime) b);
            if (a is byte[] || b is byte[])
                return string.CompareOrdinal(Key(a), Key(b));
            if (a is double || a is float || b is double || b is float)
                return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
        }

        /// <summary>A text equal for values that Compare finds equal, used to group and to drop duplicates.</summary>
        private static string Key(object v)
        {
            if (v == null)
                return "\0";
            if (v is string)
                return "s" + ((string) v).TrimEnd(' ').ToUpperInvariant();
            // DateTime values are compared and grouped by their full ticks in this stub. MySQL
            // compares a column at its own stored precision, since the value has already been
            // rounded or truncated on write.
            if (v is DateTime)
                return "d" + ((DateTime) v).Ticks;
            if (v is byte[])
                return "b" + Convert.ToBase64String((byte[]) v);
            if (v is Row)
                return "r" + string.Join("\u0001", ((Row) v).Select(x => x.Key + "=" + Key(x.Value)));
            return "n" + Convert.ToDouble(v, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>Converts a value read from MySQL or computed here to the CLR type of a model type.</summary>
        internal static object ToClr(object v, TypeUsage type)
        {
            if (v == null || v is DBNull)
                return null;
            if (v is MySqlDateTime)
                v = ((MySqlDateTime) v).IsValidDateTime ? ((MySqlDateTime) v).GetDateTime() : DateTime.MinValue;
            var clr = (type.EdmType as PrimitiveType)?.ClrEquivalentType;
            if (clr == null || clr.IsInstanceOfType(v))
                return v;
            if (clr == typeof(byte[]) && v is string)
                return Encoding.UTF8.GetBytes((string) v);
            if (clr == typeof(string) && v is byte[])
                return Encoding.UTF8.GetString((byte[]) v);
            if (clr == typeof(string) && v is DateTime)
                return ((DateTime) v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ChangeType(v, clr, CultureInfo.InvariantCulture);
        }
    }
}
