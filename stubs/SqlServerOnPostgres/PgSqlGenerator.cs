// Stand-in for SQL Server's Entity Framework 6 provider (EntityFramework.SqlServer's SQL
// generator): turns the command trees Entity Framework sends into PostgreSQL. Every relational
// node becomes a derived table whose columns are named; sort keys travel up as hidden columns,
// because a derived table does not keep its order.
namespace SqlServerOnPostgres
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    internal class PgSqlGenerator
    {
        /// <summary>A value: a SQL expression, or named members for a row or entity.</summary>
        class Val
        {
            public string Sql;
            public List<KeyValuePair<string, Val>> Members;

            public IEnumerable<string> Leaves => Members == null ? new[] { Sql } : Members.SelectMany(m => m.Value.Leaves);
        }

        /// <summary>A relational result: SQL usable after FROM, its shape (leaves are column names) and hidden sort columns.</summary>
        class Rel
        {
            public string Sql;
            public bool IsTable;
            public Val Shape;
            public List<KeyValuePair<string, bool>> Order = new List<KeyValuePair<string, bool>>();

            public string From(bool lateral = false) => IsTable ? (lateral ? "LATERAL (SELECT * FROM " + Sql + ")" : Sql) : (lateral ? "LATERAL (" : "(") + Sql + ")";
        }

        readonly List<KeyValuePair<string, Val>> _scope = new List<KeyValuePair<string, Val>>();
        int _aliases;
        bool _constantsAsParameters;

        /// <summary>Values of constants in insert/update/delete commands, sent as parameters @0, @1, ...</summary>
        public readonly List<KeyValuePair<TypeUsage, object>> Parameters = new List<KeyValuePair<TypeUsage, object>>();

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    var rel = R(query.Query);
                    if (!rel.IsTable && rel.Order.Count == 0)
                        return rel.Sql;
                    string a = Alias();
                    return "SELECT " + string.Join(", ", rel.Shape.Leaves.Select(c => a + "." + Q(c))) + " FROM " + rel.From() + " AS " + a + OrderBy(rel.Order, a + ".");
                case DbInsertCommandTree insert:
                    {
                        _constantsAsParameters = true;
                        Push(insert.Target, Columns(((DbScanExpression)insert.Target.Expression).Target.ElementType, null));
                        var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                        string sql = "INSERT INTO " + Table(insert.Target) + (sets.Count == 0 ? " DEFAULT VALUES"
                            : " (" + string.Join(", ", sets.Select(s => Q(((DbPropertyExpression)s.Property).Property.Name))) + ") VALUES (" + string.Join(", ", sets.Select(s => S(s.Value))) + ")");
                        return sql + Returning(insert.Returning);
                    }
                case DbUpdateCommandTree update:
                    {
                        _constantsAsParameters = true;
                        var type = ((DbScanExpression)update.Target.Expression).Target.ElementType;
                        Push(update.Target, Columns(type, null));
                        var sets = update.SetClauses.Cast<DbSetClause>().Select(s => Q(((DbPropertyExpression)s.Property).Property.Name) + " = " + S(s.Value)).ToList();
                        // An update that only reads back computed values sets a key column to itself.
                        if (sets.Count == 0)
                            sets.Add(Q(type.KeyMembers[0].Name) + " = " + Q(type.KeyMembers[0].Name));
                        return "UPDATE " + Table(update.Target) + " SET " + string.Join(", ", sets) + " WHERE " + S(update.Predicate) + Returning(update.Returning);
                    }
                case DbDeleteCommandTree delete:
                    _constantsAsParameters = true;
                    Push(delete.Target, Columns(((DbScanExpression)delete.Target.Expression).Target.ElementType, null));
                    return "DELETE FROM " + Table(delete.Target) + " WHERE " + S(delete.Predicate);
            }
            // Any tree other than a query, insert, update or delete throws here. That includes
            // function command trees, which SQL Server's provider turns into stored procedure
            // calls.
            throw new NotSupportedException(tree.GetType().Name);
        }

        /// <summary>
        /// RETURNING reads the generated values in the same statement. SQL Server's generator
        /// instead follows the write with a SELECT, keyed on scope_identity() for identity columns.
        /// </summary>
        string Returning(DbExpression returning)
        {
            if (returning == null)
                return "";
            var columns = new List<string>();
            Flatten(V(returning), columns, new HashSet<string>(), "c");
            return " RETURNING " + string.Join(", ", columns);
        }

        static string Table(DbExpressionBinding target) => Table(((DbScanExpression)target.Expression).Target);

        internal static string Table(EntitySetBase set) => Q(set.Schema ?? "dbo") + "." + Q(set.Table ?? set.Name);

        internal static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        string Alias() => "t" + ++_aliases;

        static Val Columns(EntityTypeBase type, string alias)
            => new Val { Members = ((EntityType)type).Properties.Select(p => new KeyValuePair<string, Val>(p.Name, new Val { Sql = alias == null ? Q(p.Name) : alias + "." + Q(p.Name) })).ToList() };

        void Push(DbExpressionBinding binding, Val value) => _scope.Add(new KeyValuePair<string, Val>(binding.VariableName, value));

        void Push(string name, Val value) => _scope.Add(new KeyValuePair<string, Val>(name, value));

        void Pop(int count) => _scope.RemoveRange(_scope.Count - count, count);

        /// <summary>The value of a relational result read through an alias.</summary>
        static Val Bind(Rel rel, string alias) => Bind(rel.Shape, alias);

        static Val Bind(Val shape, string alias)
            => shape.Members == null ? new Val { Sql = alias + "." + Q(shape.Sql) }
                : new Val { Members = shape.Members.Select(m => new KeyValuePair<string, Val>(m.Key, Bind(m.Value, alias))).ToList() };

        /// <summary>Adds "expression AS name" for each leaf; returns the shape with the names.</summary>
        static Val Flatten(Val value, List<string> columns, HashSet<string> used, string name)
        {
            if (value.Members != null)
                return new Val { Members = value.Members.Select(m => new KeyValuePair<string, Val>(m.Key, Flatten(m.Value, columns, used, m.Key))).ToList() };
            string column = name.Length > 60 ? name.Substring(0, 60) : name;
            for (int i = 1; !used.Add(column); i++)
                column = (name.Length > 60 ? name.Substring(0, 60) : name) + "_" + i;
            columns.Add(value.Sql + " AS " + Q(column));
            return new Val { Sql = column };
        }

        static string OrderBy(List<KeyValuePair<string, bool>> order, string prefix)
            => order.Count == 0 ? "" : " ORDER BY " + string.Join(", ", order.Select(o => prefix + Q(o.Key) + (o.Value ? " DESC" : "")));

        Rel Select(string sql, Val shape, List<KeyValuePair<string, bool>> order = null)
            => new Rel { Sql = sql, Shape = shape, Order = order ?? new List<KeyValuePair<string, bool>>() };

        /// <summary>Columns of the input kept as they are, plus the sort keys as hidden columns.</summary>
        Rel Sorted(DbExpressionBinding input, IList<DbSortClause> keys, string tail)
        {
            var rel = R(input.Expression);
            string a = Alias();
            Push(input, Bind(rel, a));
            var columns = rel.Shape.Leaves.Select(c => a + "." + Q(c)).ToList();
            var order = new List<KeyValuePair<string, bool>>();
            foreach (var key in keys)
            {
                string name = "_o" + ++_aliases;
                columns.Add(S(key.Expression) + " AS " + Q(name));
                order.Add(new KeyValuePair<string, bool>(name, !key.Ascending));
            }
            string sql = "SELECT " + string.Join(", ", columns) + " FROM " + rel.From() + " AS " + a + tail.Replace("{order}", OrderBy(order, ""));
            Pop(1);
            return Select(sql, rel.Shape, order);
        }

        Rel R(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return new Rel { Sql = Table(scan.Target), IsTable = true, Shape = new Val { Members = ((EntityType)scan.Target.ElementType).Properties.Select(p => new KeyValuePair<string, Val>(p.Name, new Val { Sql = p.Name })).ToList() } };
                case DbFilterExpression filter:
                    {
                        var rel = R(filter.Input.Expression);
                        string a = Alias();
                        Push(filter.Input, Bind(rel, a));
                        string sql = "SELECT * FROM " + rel.From() + " AS " + a + " WHERE " + S(filter.Predicate);
                        Pop(1);
                        return Select(sql, rel.Shape, rel.Order);
                    }
                case DbProjectExpression project:
                    {
                        var rel = R(project.Input.Expression);
                        string a = Alias();
                        Push(project.Input, Bind(rel, a));
                        var columns = new List<string>();
                        var shape = Flatten(V(project.Projection), columns, new HashSet<string>(rel.Order.Select(o => o.Key)), "c");
                        columns.AddRange(rel.Order.Select(o => a + "." + Q(o.Key) + " AS " + Q(o.Key)));
                        Pop(1);
                        return Select("SELECT " + string.Join(", ", columns) + " FROM " + rel.From() + " AS " + a, shape, rel.Order);
                    }
                case DbSortExpression sort:
                    return Sorted(sort.Input, sort.SortOrder, "");
                case DbSkipExpression skip:
                    return Sorted(skip.Input, skip.SortOrder, "{order} OFFSET " + S(skip.Count));
                case DbLimitExpression limit:
                    {
                        var rel = R(limit.Argument);
                        string a = Alias();
                        return Select("SELECT * FROM " + rel.From() + " AS " + a + OrderBy(rel.Order, a + ".") + " LIMIT " + S(limit.Limit), rel.Shape, rel.Order);
                    }
                case DbDistinctExpression distinct:
                    {
                        var rel = R(distinct.Argument);
                        string a = Alias();
                        return Select("SELECT DISTINCT " + string.Join(", ", rel.Shape.Leaves.Select(c => a + "." + Q(c))) + " FROM " + rel.From() + " AS " + a, rel.Shape);
                    }
                case DbJoinExpression join:
                    {
                        var left = R(join.Left.Expression);
                        var right = R(join.Right.Expression);
                        string la = Alias(), ra = Alias();
                        Push(join.Left, Bind(left, la));
                        Push(join.Right, Bind(right, ra));
                        string kind = join.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : join.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                        string tail = " FROM " + left.From() + " AS " + la + kind + right.From() + " AS " + ra + " ON " + S(join.JoinCondition);
                        var result = Row(new[] { join.Left, join.Right }, tail);
                        Pop(2);
                        return result;
                    }
                case DbCrossJoinExpression cross:
                    {
                        var from = new List<string>();
                        foreach (var input in cross.Inputs)
                        {
                            var rel = R(input.Expression);
                            string a = Alias();
                            from.Add(rel.From() + " AS " + a);
                            Push(input, Bind(rel, a));
                        }
                        var result = Row(cross.Inputs, " FROM " + string.Join(" CROSS JOIN ", from));
                        Pop(cross.Inputs.Count);
                        return result;
                    }
                case DbApplyExpression apply:
                    {
                        var input = R(apply.Input.Expression);
                        string ia = Alias();
                        Push(apply.Input, Bind(input, ia));
                        var applied = R(apply.Apply.Expression);
                        string aa = Alias();
                        Push(apply.Apply, Bind(applied, aa));
                        string tail = " FROM " + input.From() + " AS " + ia + (apply.ExpressionKind == DbExpressionKind.CrossApply
                            ? " CROSS JOIN " + applied.From(true) + " AS " + aa : " LEFT JOIN " + applied.From(true) + " AS " + aa + " ON TRUE");
                        var result = Row(new[] { apply.Input, apply.Apply }, tail);
                        Pop(2);
                        return result;
                    }
                case DbGroupByExpression group:
                    {
                        var rel = R(group.Input.Expression);
                        string a = Alias();
                        Push(group.Input.VariableName, Bind(rel, a));
                        Push(group.Input.GroupVariableName, Bind(rel, a));
                        var properties = ((RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType).Properties;
                        var columns = new List<string>();
                        var used = new HashSet<string>();
                        var members = new List<KeyValuePair<string, Val>>();
                        for (int i = 0; i < group.Keys.Count; i++)
                            members.Add(new KeyValuePair<string, Val>(properties[i].Name, Flatten(V(group.Keys[i]), columns, used, properties[i].Name)));
                        int keyColumns = columns.Count;
                        for (int i = 0; i < group.Aggregates.Count; i++)
                        {
                            string name = properties[group.Keys.Count + i].Name;
                            members.Add(new KeyValuePair<string, Val>(name, Flatten(new Val { Sql = Aggregate(group.Aggregates[i]) }, columns, used, name)));
                        }
                        Pop(2);
                        string sql = "SELECT " + string.Join(", ", columns) + " FROM " + rel.From() + " AS " + a
                            + (keyColumns == 0 ? "" : " GROUP BY " + string.Join(", ", Enumerable.Range(1, keyColumns)));
                        return Select(sql, new Val { Members = members });
                    }
                case DbNewInstanceExpression single when single.ResultType.EdmType is CollectionType && single.Arguments.Count == 1:
                    {
                        // The one-row collection under a top-level Any or Count.
                        var columns = new List<string>();
                        var shape = Flatten(V(single.Arguments[0]), columns, new HashSet<string>(), "c");
                        return Select("SELECT " + string.Join(", ", columns), shape);
                    }
                case DbUnionAllExpression _:
                case DbIntersectExpression _:
                case DbExceptExpression _:
                    {
                        var binary = (DbBinaryExpression)e;
                        var left = R(binary.Left);
                        var right = R(binary.Right);
                        string la = Alias(), ra = Alias();
                        var names = left.Shape.Leaves.ToList();
                        string op = e is DbUnionAllExpression ? " UNION ALL " : e is DbIntersectExpression ? " INTERSECT " : " EXCEPT ";
                        string sql = "SELECT " + string.Join(", ", names.Select(c => la + "." + Q(c))) + " FROM " + left.From() + " AS " + la + op
                            + "SELECT " + string.Join(", ", right.Shape.Leaves.Select((c, i) => ra + "." + Q(c) + " AS " + Q(names[i]))) + " FROM " + right.From() + " AS " + ra;
                        return Select(sql, left.Shape);
                    }
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        /// <summary>The row of a join, cross join or apply: one member per input, named after its variable.</summary>
        Rel Row(IEnumerable<DbExpressionBinding> inputs, string tail)
        {
            var row = new Val { Members = inputs.Select(i => new KeyValuePair<string, Val>(i.VariableName, _scope.Last(s => s.Key == i.VariableName).Value)).ToList() };
            var columns = new List<string>();
            var shape = Flatten(row, columns, new HashSet<string>(), "c");
            return Select("SELECT " + string.Join(", ", columns) + tail, shape);
        }

        string Aggregate(DbAggregate aggregate)
        {
            var function = (DbFunctionAggregate)aggregate;
            string name;
            switch (function.Function.Name)
            {
                case "Count":
                case "BigCount": name = "count"; break;
                case "Sum": name = "sum"; break;
                case "Avg": name = "avg"; break;
                case "Min": name = "min"; break;
                case "Max": name = "max"; break;
                // Canonical aggregates other than these five throw here, for example StDev or Var.
                // SQL Server's provider translates those to STDEV and VAR.
                default: throw new NotSupportedException(function.Function.Name);
            }
            string sql = name + "(" + (function.Distinct ? "DISTINCT " : "") + string.Join(", ", function.Arguments.Select(S)) + ")";
            // count and sum give bigint or numeric where SQL Server gives the argument's type.
            return IsNumber(function.ResultType) ? "CAST(" + sql + " AS " + TypeName(function.ResultType) + ")" : sql;
        }

        Val V(DbExpression e)
        {
            switch (e)
            {
                case DbVariableReferenceExpression variable:
                    return _scope.Last(s => s.Key == variable.VariableName).Value;
                case DbPropertyExpression property:
                    {
                        var instance = V(property.Instance);
                        return instance.Members.First(m => m.Key == property.Property.Name).Value;
                    }
                case DbNewInstanceExpression created when created.ResultType.EdmType is StructuralType type:
                    return new Val { Members = type.Members.Select((m, i) => new KeyValuePair<string, Val>(m.Name, V(created.Arguments[i]))).ToList() };
                case DbNullExpression _ when e.ResultType.EdmType is RowType row:
                    return new Val { Members = row.Properties.Select(p => new KeyValuePair<string, Val>(p.Name, V(p.TypeUsage.Null()))).ToList() };
            }
            return new Val { Sql = S(e) };
        }

        string S(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression constant:
                    if (!_constantsAsParameters)
                        return Literal(constant.Value);
                    Parameters.Add(new KeyValuePair<TypeUsage, object>(constant.ResultType, constant.Value));
                    return "@p" + (Parameters.Count - 1);
                case DbNullExpression _:
                    return "CAST(NULL AS " + TypeName(e.ResultType) + ")";
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbVariableReferenceExpression _:
                case DbPropertyExpression _:
                    var value = V(e);
                    return value.Members == null ? value.Sql : value.Leaves.First();
                case DbComparisonExpression comparison:
                    string op = comparison.ExpressionKind == DbExpressionKind.Equals ? " = " : comparison.ExpressionKind == DbExpressionKind.NotEquals ? " <> "
                        : comparison.ExpressionKind == DbExpressionKind.LessThan ? " < " : comparison.ExpressionKind == DbExpressionKind.LessThanOrEquals ? " <= "
                        : comparison.ExpressionKind == DbExpressionKind.GreaterThan ? " > " : " >= ";
                    return "(" + S(comparison.Left) + op + S(comparison.Right) + ")";
                case DbAndExpression and:
                    return "(" + S(and.Left) + " AND " + S(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + S(or.Left) + " OR " + S(or.Right) + ")";
                case DbNotExpression not:
                    return "(NOT " + S(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + S(isNull.Argument) + " IS NULL)";
                case DbArithmeticExpression arithmetic:
                    if (arithmetic.ExpressionKind == DbExpressionKind.UnaryMinus)
                        return "(-" + S(arithmetic.Arguments[0]) + ")";
                    string sign = arithmetic.ExpressionKind == DbExpressionKind.Plus ? " + " : arithmetic.ExpressionKind == DbExpressionKind.Minus ? " - "
                        : arithmetic.ExpressionKind == DbExpressionKind.Multiply ? " * " : arithmetic.ExpressionKind == DbExpressionKind.Divide ? " / " : " % ";
                    return "(" + S(arithmetic.Arguments[0]) + sign + S(arithmetic.Arguments[1]) + ")";
                case DbCaseExpression @case:
                    return "CASE" + string.Concat(@case.When.Select((w, i) => " WHEN " + S(w) + " THEN " + S(@case.Then[i]))) + " ELSE " + S(@case.Else) + " END";
                case DbCastExpression cast:
                    return "CAST(" + S(cast.Argument) + " AS " + TypeName(cast.ResultType) + ")";
                case DbLikeExpression like:
                    return "(" + S(like.Argument) + " LIKE " + S(like.Pattern) + " ESCAPE " + (like.Escape is DbNullExpression ? "''" : S(like.Escape)) + ")";
                case DbInExpression @in:
                    return "(" + S(@in.Item) + " IN (" + string.Join(", ", @in.List.Select(S)) + "))";
                case DbFunctionExpression function:
                    return Function(function.Function.Name, function.Arguments.Select(S).ToArray(), function.ResultType);
                case DbIsEmptyExpression isEmpty:
                    {
                        var rel = R(isEmpty.Argument);
                        return "(NOT EXISTS (SELECT 1 FROM " + rel.From() + " AS " + Alias() + "))";
                    }
                case DbElementExpression element:
                    {
                        var rel = R(element.Argument);
                        string a = Alias();
                        return "(SELECT " + a + "." + Q(rel.Shape.Leaves.First()) + " FROM " + rel.From() + " AS " + a + ")";
                    }
                case DbQuantifierExpression quantifier:
                    {
                        var rel = R(quantifier.Input.Expression);
                        string a = Alias();
                        Push(quantifier.Input, Bind(rel, a));
                        string predicate = S(quantifier.Predicate);
                        Pop(1);
                        return quantifier.ExpressionKind == DbExpressionKind.Any
                            ? "(EXISTS (SELECT 1 FROM " + rel.From() + " AS " + a + " WHERE " + predicate + "))"
                            : "(NOT EXISTS (SELECT 1 FROM " + rel.From() + " AS " + a + " WHERE NOT (" + predicate + ")))";
                    }
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        /// <summary>The canonical functions the code's queries use.</summary>
        static string Function(string name, string[] a, TypeUsage resultType)
        {
            switch (name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                // strpos and the comparisons in S match case exactly, as PostgreSQL text does by
                // default. Under SQL Server's usual case-insensitive collation, Contains of 'abc'
                // and 'B' is true, but in this stub it is false.
                case "Contains": return "(strpos(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "(strpos(" + a[0] + ", " + a[1] + ") = 1)";
                case "EndsWith": return "(right(" + a[0] + ", char_length(" + a[1] + ")) = " + a[1] + ")";
                case "IndexOf": return "strpos(" + a[1] + ", " + a[0] + ")";
                case "Length": return "char_length(" + a[0] + ")";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left": return "left(" + a[0] + ", " + a[1] + ")";
                case "Right": return "right(" + a[0] + ", " + a[1] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Replace": return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "Abs": return "abs(" + a[0] + ")";
                case "Floor": return "floor(" + a[0] + ")";
                case "Ceiling": return "ceiling(" + a[0] + ")";
                case "Round":
                    return "CAST(round(CAST(" + a[0] + " AS numeric)" + (a.Length > 1 ? ", " + a[1] : "") + ") AS " + TypeName(resultType) + ")";
                case "Truncate":
                    return "CAST(trunc(CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + TypeName(resultType) + ")";
                case "Year":
                case "Month":
                case "Day":
                case "Hour":
                case "Minute":
                    return "CAST(date_part('" + name.ToLowerInvariant() + "', " + a[0] + ") AS integer)";
                case "Second": return "CAST(floor(date_part('second', " + a[0] + ")) AS integer)";
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "CAST(now() AT TIME ZONE 'UTC' AS timestamp)";
                case "AddDays": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 day')";
                case "AddMonths": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 month')";
                case "AddYears": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 year')";
                case "DiffDays": return "(CAST(" + a[1] + " AS date) - CAST(" + a[0] + " AS date))";
                case "NewGuid": return "gen_random_uuid()";
            }
            // Canonical functions not listed above throw here, for example AddHours or Reverse.
            // SQL Server's provider translates them to DATEADD and REVERSE.
            throw new NotSupportedException("Function " + name);
        }

        static PrimitiveTypeKind Kind(TypeUsage type)
            => type.EdmType is EnumType e ? e.UnderlyingType.PrimitiveTypeKind : ((PrimitiveType)type.EdmType).PrimitiveTypeKind;

        static bool IsNumber(TypeUsage type)
        {
            var kind = Kind(type);
            return kind == PrimitiveTypeKind.Byte || kind == PrimitiveTypeKind.Int16 || kind == PrimitiveTypeKind.Int32 || kind == PrimitiveTypeKind.Int64
                || kind == PrimitiveTypeKind.Decimal || kind == PrimitiveTypeKind.Double || kind == PrimitiveTypeKind.Single;
        }

        /// <summary>The PostgreSQL type for a cast; decimals are cast without precision so nothing is rounded.</summary>
        internal static string TypeName(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
            }
            throw new NotSupportedException(type.EdmType.Name);
        }

        static string Literal(object value)
        {
            var c = CultureInfo.InvariantCulture;
            switch (value)
            {
                case bool b: return b ? "TRUE" : "FALSE";
                case byte _:
                case short _: return "CAST(" + Convert.ToString(value, c) + " AS smallint)";
                case int i: return i.ToString(c);
                case long l: return "CAST(" + l.ToString(c) + " AS bigint)";
                case decimal d: return "CAST(" + d.ToString(c) + " AS numeric)";
                case double d: return "CAST('" + d.ToString("R", c) + "' AS double precision)";
                case float f: return "CAST('" + f.ToString("R", c) + "' AS real)";
                case string s: return "'" + s.Replace("'", "''") + "'";
                // Only six fractional digits are written, because PostgreSQL's timestamp stores
                // microseconds. The seventh digit of a .NET DateTime's 100-nanosecond ticks is
                // dropped, while SQL Server's datetime2 keeps all seven.
                case DateTime t: return "CAST('" + t.ToString("yyyy-MM-dd HH:mm:ss.ffffff", c) + "' AS timestamp)";
                case Guid g: return "CAST('" + g + "' AS uuid)";
                case byte[] bytes: return "CAST('\\x" + string.Concat(bytes.Select(x => x.ToString("x2"))) + "' AS bytea)";
                case Enum _: return Literal(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())));
            }
            // Values of other types throw in this stub, for example DateTimeOffset or TimeSpan
            // constants. SQL Server's provider writes those as datetimeoffset and time literals.
            throw new NotSupportedException(value.GetType().Name);
        }
    }
}
