// Stand-in for the maker's platform (VALRELIO.Runtime): query filters and criteria, turned into
// parameterised SQL over the columns that the metadata gives each entity property.
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime.Biz.Query
{
    public enum MatchMode { Exact, Start, End, Anywhere, AnyWhere = Anywhere }

    public enum GroupFilterType { And, Or }

    public enum FilterOperator { Equal, NotEqual, Like, IsNull, IsNotNull, Group, Sql }

    public class Filter
    {
        public string PropertyName { get; protected set; }
        public FilterOperator Op { get; protected set; }
        public object Value { get; set; }
        public string CultureKey { get; protected set; }

        protected Filter() { }
        private Filter(string property, FilterOperator op, object value)
        {
            PropertyName = property; Op = op; Value = value;
        }

        public static Filter Equal(string property, object value) { return new Filter(property, FilterOperator.Equal, value); }
        public static Filter NotEqual(string property, object value) { return new Filter(property, FilterOperator.NotEqual, value); }
        public static Filter IsNull(string property) { return new Filter(property, FilterOperator.IsNull, null); }
        public static Filter IsNotNull(string property) { return new Filter(property, FilterOperator.IsNotNull, null); }
        /// <summary>LIKE with the pattern as given (% and _ are the wildcards).</summary>
        public static Filter Like(string property, string pattern) { return new Filter(property, FilterOperator.Like, pattern); }
        /// <summary>LIKE on the value placed as the mode says; with a culture key, on that culture's text.</summary>
        public static Filter Like(string property, string value, string cultureKey, MatchMode mode)
        {
            string pattern = mode == MatchMode.Exact ? value : mode == MatchMode.Start ? value + "%" : mode == MatchMode.End ? "%" + value : "%" + value + "%";
            return new Filter(property, FilterOperator.Like, pattern) { CultureKey = cultureKey };
        }
        /// <summary>A raw SQL condition; with values, its {0}, {1}, ... stand for them, passed as parameters.</summary>
        public static Filter Sql(string condition, IList<string> values = null) { return new Filter(null, FilterOperator.Sql, condition) { sqlValues = values }; }
        private IList<string> sqlValues;
        public static GroupFilter Group(GroupFilterType type) { return new GroupFilter(type); }

        public static Filter operator &(Filter a, Filter b) { return Join(GroupFilterType.And, a, b); }
        public static Filter operator |(Filter a, Filter b) { return Join(GroupFilterType.Or, a, b); }
        private static Filter Join(GroupFilterType type, Filter a, Filter b)
        {
            if (a == null) return b;
            if (b == null) return a;
            GroupFilter group = new GroupFilter(type);
            group.AddFilter(a);
            group.AddFilter(b);
            return group;
        }

        internal virtual string ToSql(PersistentEntityInfo entity, SqlParameters parameters)
        {
            if (Op == FilterOperator.Sql) return "(" + (sqlValues == null ? Value : string.Format((string)Value, sqlValues.Select(parameters.Param).ToArray())) + ")";
            PersistentPropertyInfo property = entity.GetProperty(PropertyName);
            if (property == null || property.ColumnName == null)
                throw new ArgumentException(string.Format("{0} has no property {1}", entity.Name, PropertyName));
            string column = "\"" + property.ColumnName + "\"";
            if (CultureKey != null && property.DataType == "Multilingual")
                column = "json_extract(" + column + ", '$.\"" + CultureKey.Replace("'", "") + "\"')";
            object value = EntityStore.ToDb(property, Value);
            switch (Op)
            {
                case FilterOperator.Equal: return value == null ? column + " IS NULL" : column + " = " + parameters.Param(value);
                case FilterOperator.NotEqual: return value == null ? column + " IS NOT NULL" : column + " <> " + parameters.Param(value);
                case FilterOperator.Like: return column + " LIKE " + parameters.Param(Value);
                case FilterOperator.IsNull: return column + " IS NULL";
                default: return column + " IS NOT NULL";
            }
        }
    }

    public class GroupFilter : Filter
    {
        private readonly List<Filter> filters = new List<Filter>();

        public GroupFilter(GroupFilterType type) { Type = type; Op = FilterOperator.Group; }
        public GroupFilterType Type { get; private set; }
        public int Count { get { return filters.Count; } }
        public IList<Filter> Filters { get { return filters; } }
        public void AddFilter(Filter filter) { if (filter != null) filters.Add(filter); }

        internal override string ToSql(PersistentEntityInfo entity, SqlParameters parameters)
        {
            if (filters.Count == 0) return "1=1";
            return "(" + string.Join(Type == GroupFilterType.And ? " AND " : " OR ", filters.Select(f => f.ToSql(entity, parameters))) + ")";
        }
    }

    public class Criteria
    {
        private readonly List<KeyValuePair<string, bool>> sorts = new List<KeyValuePair<string, bool>>();

        public Filter Filter { get; private set; }
        public Criteria SetFilter(Filter filter) { Filter = filter; return this; }
        public void AddSortsAsc(string property) { sorts.Add(new KeyValuePair<string, bool>(property, true)); }
        public Criteria AddSortsDesc(string property) { sorts.Add(new KeyValuePair<string, bool>(property, false)); return this; }

        internal string Where(PersistentEntityInfo entity, SqlParameters parameters)
        {
            return Filter == null ? "" : " WHERE " + Filter.ToSql(entity, parameters);
        }
        internal string OrderBy(PersistentEntityInfo entity)
        {
            if (sorts.Count == 0) return "";
            return " ORDER BY " + string.Join(", ", sorts.Select(s =>
            {
                PersistentPropertyInfo p = entity.GetProperty(s.Key);
                if (p == null || p.ColumnName == null) throw new ArgumentException(string.Format("{0} has no property {1}", entity.Name, s.Key));
                return "\"" + p.ColumnName + "\"" + (s.Value ? " ASC" : " DESC");
            }));
        }
    }

    /// <summary>The parameters of one SQL statement.</summary>
    internal class SqlParameters : List<KeyValuePair<string, object>>
    {
        public string Param(object value)
        {
            string name = "@p" + Count;
            Add(new KeyValuePair<string, object>(name, value ?? DBNull.Value));
            return name;
        }
    }
}
