// Stands in for ToDataSourceResult of Telerik.DataSource.Extensions (Telerik UI for Blazor), which
// no registry here serves: it filters, sorts, pages and groups a sequence as a DataSourceRequest
// asks, written from its callers.
using System.Collections;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;

namespace Telerik.DataSource.Extensions
{
    /// <summary>
    /// Filters, counts, sorts, pages and groups an in-memory or queryable sequence as a
    /// DataSourceRequest describes, by building LINQ expression trees over the element type. Both
    /// public entry points settle on an element type and reach ProcessTyped through a reflected
    /// generic call, rethrowing the inner exception when that call fails. ProcessTyped joins the
    /// top-level filters with AND and takes Total from the filtered count before paging. It then
    /// orders by the group members ahead of the sort members, pages the rows, and nests each page
    /// into levels of AggregateFunctionsGroup. Dotted member paths are null-guarded, and filter
    /// values, including JsonElement values from a deserialized request, are converted to the
    /// member's type before they are compared.
    /// </summary>
    public static class QueryableExtensions
    {
        public static DataSourceResult ToDataSourceResult(this IEnumerable enumerable, DataSourceRequest request)
        {
            if (enumerable is IQueryable queryable)
            {
                return Process(queryable, queryable.ElementType, request);
            }
            Type elementType = ElementTypeOf(enumerable);
            IQueryable source = elementType == typeof(object) ? enumerable.Cast<object>().AsQueryable() : enumerable.AsQueryable();
            return Process(source, elementType, request);
        }

        public static DataSourceResult ToDataSourceResult(this IQueryable queryable, DataSourceRequest request)
        {
            return Process(queryable, queryable.ElementType, request);
        }

        private static Type ElementTypeOf(IEnumerable enumerable)
        {
            Type generic = enumerable.GetType().GetInterfaces()
                .Append(enumerable.GetType())
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return generic?.GetGenericArguments()[0] ?? typeof(object);
        }

        private static DataSourceResult Process(IQueryable source, Type elementType, DataSourceRequest request)
        {
            MethodInfo method = typeof(QueryableExtensions).GetMethod(nameof(ProcessTyped), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(elementType);
            IQueryable typed = elementType == source.ElementType ? source : source.Provider.CreateQuery(
                Expression.Call(typeof(Queryable), nameof(Queryable.Cast), new[] { elementType }, source.Expression));
            try
            {
                return (DataSourceResult)method.Invoke(null, new object[] { typed, request ?? new DataSourceRequest() })!;
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw e.InnerException;
            }
        }

        private static DataSourceResult ProcessTyped<T>(IQueryable<T> source, DataSourceRequest request)
        {
            IQueryable<T> query = source;
            ParameterExpression item = Expression.Parameter(typeof(T), "item");

            List<IFilterDescriptor> filters = request.Filters?.Where(f => f != null).ToList() ?? new List<IFilterDescriptor>();
            if (filters.Count > 0)
            {
                Expression predicate = filters.Select(f => FilterExpression(item, f)).Aggregate(Expression.AndAlso);
                query = query.Where(Expression.Lambda<Func<T, bool>>(predicate, item));
            }

            int total = query.Count();

            List<GroupDescriptor> groups = request.Groups?.Where(g => g != null && !string.IsNullOrEmpty(g.Member)).ToList() ?? new List<GroupDescriptor>();
            IEnumerable<(string Member, ListSortDirection Direction)> orderings = groups.Select(g => (g.Member, g.SortDirection))
                .Concat((request.Sorts ?? new List<SortDescriptor>()).Where(s => s != null && !string.IsNullOrEmpty(s.Member)).Select(s => (s.Member, s.SortDirection)));
            bool first = true;
            foreach ((string member, ListSortDirection direction) in orderings)
            {
                query = OrderBy(query, item, member, direction, first);
                first = false;
            }

            if (request.PageSize > 0)
            {
                int skip = request.Skip > 0 ? request.Skip : Math.Max(request.Page - 1, 0) * request.PageSize;
                query = query.Skip(skip).Take(request.PageSize);
            }
            else if (request.Skip > 0)
            {
                query = query.Skip(request.Skip);
            }

            List<T> page = query.ToList();
            // This stub never reads request.Aggregates, so a result carries no aggregate values.
            // Telerik's ToDataSourceResult computes the aggregates a request asks for and returns
            // them with the result.
            return new DataSourceResult
            {
                Data = groups.Count > 0 ? Group(page, groups, 0) : page,
                Total = total
            };
        }

        private static List<AggregateFunctionsGroup> Group<T>(List<T> rows, List<GroupDescriptor> groups, int level)
        {
            string member = groups[level].Member;
            ParameterExpression item = Expression.Parameter(typeof(T), "item");
            Func<T, object> key = Expression.Lambda<Func<T, object>>(Expression.Convert(SafeMember(item, member), typeof(object)), item).Compile();
            bool hasSubgroups = level + 1 < groups.Count;
            return rows.GroupBy(key).Select(g =>
            {
                List<T> members = g.ToList();
                return new AggregateFunctionsGroup
                {
                    Member = member,
                    Key = g.Key,
                    HasSubgroups = hasSubgroups,
                    ItemCount = members.Count,
                    Items = hasSubgroups ? Group(members, groups, level + 1) : members
                };
            }).ToList();
        }

        private static IQueryable<T> OrderBy<T>(IQueryable<T> query, ParameterExpression item, string member, ListSortDirection direction, bool first)
        {
            Expression key = SafeMember(item, member);
            string name = first
                ? (direction == ListSortDirection.Descending ? nameof(Queryable.OrderByDescending) : nameof(Queryable.OrderBy))
                : (direction == ListSortDirection.Descending ? nameof(Queryable.ThenByDescending) : nameof(Queryable.ThenBy));
            MethodCallExpression call = Expression.Call(typeof(Queryable), name, new[] { typeof(T), key.Type },
                query.Expression, Expression.Quote(Expression.Lambda(key, item)));
            return query.Provider.CreateQuery<T>(call);
        }

        /// <summary>
        /// The member at a dotted path, giving the default of its type where a step on the way is
        /// null.
        /// </summary>
        private static Expression SafeMember(Expression instance, string path)
        {
            Expression member = MemberPath(instance, path, out List<Expression> guards);
            if (guards.Count == 0)
            {
                return member;
            }
            Expression allSet = guards.Aggregate(Expression.AndAlso);
            return Expression.Condition(allSet, member, Expression.Default(member.Type));
        }

        private static Expression MemberPath(Expression instance, string path, out List<Expression> guards)
        {
            guards = new List<Expression>();
            Expression current = instance;
            string[] parts = path.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0 && !current.Type.IsValueType)
                {
                    guards.Add(Expression.NotEqual(current, Expression.Constant(null, current.Type)));
                }
                current = Expression.PropertyOrField(current, parts[i]);
            }
            return current;
        }

        private static Expression FilterExpression(ParameterExpression item, IFilterDescriptor descriptor)
        {
            if (descriptor is CompositeFilterDescriptor composite)
            {
                List<Expression> parts = (composite.FilterDescriptors ?? new List<IFilterDescriptor>())
                    .Where(f => f != null).Select(f => FilterExpression(item, f)).ToList();
                if (parts.Count == 0)
                {
                    return Expression.Constant(true);
                }
                return composite.LogicalOperator == FilterCompositionLogicalOperator.Or
                    ? parts.Aggregate(Expression.OrElse)
                    : parts.Aggregate(Expression.AndAlso);
            }

            if (descriptor is FilterDescriptor filter)
            {
                Expression member = MemberPath(item, filter.Member, out List<Expression> guards);
                Expression test = Compare(member, filter.Operator, filter.Value);
                return guards.Count == 0 ? test : guards.Append(test).Aggregate(Expression.AndAlso);
            }

            throw new NotSupportedException($"Unknown filter descriptor {descriptor.GetType().Name}.");
        }

        private static readonly MethodInfo ToLower = typeof(string).GetMethod(nameof(string.ToLower), Type.EmptyTypes)!;
        private static readonly MethodInfo StringCompare = typeof(string).GetMethod(nameof(string.Compare), new[] { typeof(string), typeof(string) })!;
        private static readonly MethodInfo ObjectToString = typeof(object).GetMethod(nameof(ToString), Type.EmptyTypes)!;

        private static Expression Compare(Expression member, FilterOperator op, object rawValue)
        {
            Type type = member.Type;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            bool canBeNull = !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            Expression isNull = canBeNull ? Expression.Equal(member, Expression.Constant(null, type)) : Expression.Constant(false);

            switch (op)
            {
                case FilterOperator.IsNull:
                    return isNull;
                case FilterOperator.IsNotNull:
                    return Expression.Not(isNull);
                case FilterOperator.IsEmpty:
                case FilterOperator.IsNotEmpty:
                case FilterOperator.IsNullOrEmpty:
                case FilterOperator.IsNotNullOrEmpty:
                {
                    Expression empty = type == typeof(string) ? Expression.Equal(member, Expression.Constant(string.Empty)) : Expression.Constant(false);
                    Expression test = op == FilterOperator.IsEmpty || op == FilterOperator.IsNotEmpty ? empty : Expression.OrElse(isNull, empty);
                    return op == FilterOperator.IsEmpty || op == FilterOperator.IsNullOrEmpty ? test : Expression.Not(test);
                }
                case FilterOperator.Contains:
                case FilterOperator.DoesNotContain:
                case FilterOperator.StartsWith:
                case FilterOperator.EndsWith:
                {
                    // Text matches ignore case.
                    string text = ConvertValue(rawValue, typeof(string)) as string ?? string.Empty;
                    Expression asText = type == typeof(string) ? member : Expression.Call(Expression.Convert(member, typeof(object)), ObjectToString);
                    string method = op == FilterOperator.StartsWith ? nameof(string.StartsWith)
                        : op == FilterOperator.EndsWith ? nameof(string.EndsWith) : nameof(string.Contains);
                    Expression match = Expression.Call(Expression.Call(asText, ToLower), typeof(string).GetMethod(method, new[] { typeof(string) })!,
                        Expression.Constant(text.ToLower()));
                    Expression test = Expression.AndAlso(Expression.Not(isNull), match);
                    return op == FilterOperator.DoesNotContain ? Expression.Not(test) : test;
                }
                case FilterOperator.IsContainedIn:
                {
                    IEnumerable values = rawValue is string || rawValue == null ? new[] { rawValue } : ValuesOf(rawValue);
                    IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type))!;
                    foreach (object value in values)
                    {
                        list.Add(ConvertValue(value, underlying));
                    }
                    return Expression.Call(typeof(Enumerable), nameof(Enumerable.Contains), new[] { type }, Expression.Constant(list), member);
                }
            }

            object converted = ConvertValue(rawValue, underlying);
            if (converted == null)
            {
                // Only equality has a meaning against a missing value.
                if (op == FilterOperator.IsEqualTo) return isNull;
                if (op == FilterOperator.IsNotEqualTo) return Expression.Not(isNull);
                return Expression.Constant(false);
            }

            Expression left = member;
            Expression right = Expression.Constant(converted, type);
            if (underlying == typeof(string))
            {
                // Text equality ignores case as the text matches do; ordering is culture-aware.
                if (op == FilterOperator.IsEqualTo || op == FilterOperator.IsNotEqualTo)
                {
                    Expression equal = Expression.AndAlso(Expression.Not(isNull),
                        Expression.Equal(Expression.Call(member, ToLower), Expression.Constant(((string)converted).ToLower())));
                    return op == FilterOperator.IsEqualTo ? equal : Expression.Not(equal);
                }
                left = Expression.Call(StringCompare, member, right);
                right = Expression.Constant(0);
            }
            else if (underlying.IsEnum)
            {
                Type numeric = Enum.GetUnderlyingType(underlying);
                Type numericType = type == underlying ? numeric : typeof(Nullable<>).MakeGenericType(numeric);
                left = Expression.Convert(member, numericType);
                right = Expression.Constant(Convert.ChangeType(converted, numeric, CultureInfo.InvariantCulture), numericType);
            }

            return op switch
            {
                FilterOperator.IsEqualTo => Expression.Equal(left, right),
                FilterOperator.IsNotEqualTo => Expression.NotEqual(left, right),
                FilterOperator.IsLessThan => Expression.LessThan(left, right),
                FilterOperator.IsLessThanOrEqualTo => Expression.LessThanOrEqual(left, right),
                FilterOperator.IsGreaterThan => Expression.GreaterThan(left, right),
                FilterOperator.IsGreaterThanOrEqualTo => Expression.GreaterThanOrEqual(left, right),
                _ => throw new NotSupportedException($"Filter operator {op} is not supported.")
            };
        }

        private static IEnumerable ValuesOf(object value)
        {
            if (value is JsonElement json && json.ValueKind == JsonValueKind.Array)
            {
                return json.EnumerateArray().Select(e => (object)e).ToList();
            }
            return value as IEnumerable ?? new[] { value };
        }

        /// <summary>
        /// Brings a filter value (as typed in code, or as it comes back from JSON) to the type of
        /// the member it is compared with.
        /// </summary>
        private static object ConvertValue(object value, Type target)
        {
            if (value is JsonElement json)
            {
                value = json.ValueKind switch
                {
                    JsonValueKind.Null or JsonValueKind.Undefined => null,
                    JsonValueKind.True => true,
                    JsonValueKind.False => false,
                    JsonValueKind.Number => json.TryGetInt64(out long whole) ? whole : json.GetDecimal(),
                    JsonValueKind.String => json.GetString(),
                    _ => json.GetRawText()
                };
            }
            if (value == null)
            {
                return null;
            }
            target = Nullable.GetUnderlyingType(target) ?? target;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (target.IsEnum)
            {
                return value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            if (target == typeof(Guid))
            {
                return Guid.Parse(value.ToString()!);
            }
            if (target == typeof(DateTime))
            {
                return value is DateTimeOffset offset ? offset.DateTime : DateTime.Parse(value.ToString()!, CultureInfo.InvariantCulture);
            }
            if (target == typeof(DateTimeOffset))
            {
                return value is DateTime date ? new DateTimeOffset(date) : DateTimeOffset.Parse(value.ToString()!, CultureInfo.InvariantCulture);
            }
            if (target == typeof(TimeSpan))
            {
                return TimeSpan.Parse(value.ToString()!, CultureInfo.InvariantCulture);
            }
            if (target == typeof(DateOnly))
            {
                return value is DateTime day ? DateOnly.FromDateTime(day) : DateOnly.Parse(value.ToString()!, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
