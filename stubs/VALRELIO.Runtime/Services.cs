// Stand-in for the maker's platform (VALRELIO.Runtime): the service factory, the entity services
// (CRUD and queries over the SQLite database) and raw SQL access to the same database; while the router
// runs a call, all of them use that call's connection and transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Runtime
{
    /// <summary>What the platform host does at start: opens the database and loads the metadata.</summary>
    public static class RuntimeHost
    {
        public const string DataSourceName = "valrelio_workflow";
        internal static string ConnectionString;

        /// <summary>
        /// Opens (creating if new) the SQLite database file, loads the metadata files of the
        /// application's Metadata folder and of the further folders, and runs their *.sql schema files.
        /// </summary>
        public static void Open(string databaseFile, params string[] metadataFolders)
        {
            ConnectionString = new SqliteConnectionStringBuilder { DataSource = databaseFile, Pooling = false }.ToString();
            List<string> folders = new List<string> { Path.Combine(AppContext.BaseDirectory, "Metadata") };
            folders.AddRange(metadataFolders ?? new string[0]);
            MetadataHelper.Engine = MetadataEngine.Load(folders);
            using (SqliteConnection connection = Database.Connect())
            {
                Database.Execute(connection, PlatformSchema);
                foreach (string folder in folders.Where(Directory.Exists))
                    foreach (string file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f))
                        Database.Execute(connection, File.ReadAllText(file));
            }
        }

        /// <summary>The platform's own tables: named sequences, the module tree and the org directory.</summary>
        private const string PlatformSchema = @"
CREATE TABLE IF NOT EXISTS T_SYS_SEQUENCE (F_NAME TEXT PRIMARY KEY, F_VALUE INTEGER NOT NULL);
CREATE TABLE IF NOT EXISTS T_SYS_MODULE_TREE (F_ID INTEGER PRIMARY KEY, F_CODE TEXT, F_NAME TEXT, F_FULL_CODE TEXT UNIQUE,
  F_FULL_NAME TEXT, F_PARENT_CODE TEXT, F_LEVEL INTEGER, F_IS_LEAF INTEGER, F_SORT INTEGER);
CREATE TABLE IF NOT EXISTS T_SYS_ORG (F_ID TEXT PRIMARY KEY, F_NAME TEXT, F_FULL_ID TEXT, F_FULL_NAME TEXT, F_KIND TEXT,
  F_TREE_KIND TEXT, F_PARENT_ID TEXT, F_LEADER_ID TEXT, F_SORT INTEGER);";
    }

    internal static class Database
    {
        /// <summary>The transaction of the call that the router is running on this thread, if any.</summary>
        [ThreadStatic]
        private static SqliteTransaction transaction;

        public static bool InTransaction { get { return transaction != null; } }

        /// <summary>
        /// Runs a call as one unit: every statement on one connection in one transaction, committed when the
        /// call returns and rolled back when it throws.
        /// </summary>
        public static T RunInTransaction<T>(Func<T> call)
        {
            if (transaction != null) return call();
            using (SqliteConnection connection = Connect())
            {
                transaction = connection.BeginTransaction();
                try
                {
                    T result = call();
                    transaction.Commit();
                    return result;
                }
                finally
                {
                    transaction.Dispose();
                    transaction = null;
                }
            }
        }

        public static SqliteConnection Connect()
        {
            if (RuntimeHost.ConnectionString == null) throw new InvalidOperationException("the runtime is not opened");
            SqliteConnection connection = new SqliteConnection(RuntimeHost.ConnectionString);
            connection.Open();
            using (SqliteCommand pragma = new SqliteCommand("PRAGMA busy_timeout=5000;", connection)) pragma.ExecuteNonQuery();
            return connection;
        }

        /// <summary>Runs the work on the connection of the running transaction, else on a connection of its own.</summary>
        public static T Use<T>(Func<SqliteConnection, T> work)
        {
            if (transaction != null) return work(transaction.Connection);
            using (SqliteConnection connection = Connect()) return work(connection);
        }

        public static SqliteCommand Command(SqliteConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            if (transaction != null && transaction.Connection == connection) command.Transaction = transaction;
            if (parameters != null)
                foreach (var p in parameters) command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return command;
        }

        public static int Execute(SqliteConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters = null)
        {
            using (SqliteCommand command = Command(connection, sql, parameters)) return command.ExecuteNonQuery();
        }

        public static int Execute(string sql, IEnumerable<KeyValuePair<string, object>> parameters = null)
        {
            return Use(connection => Execute(connection, sql, parameters));
        }

        public static object Scalar(string sql, IEnumerable<KeyValuePair<string, object>> parameters = null)
        {
            return Use(connection =>
            {
                using (SqliteCommand command = Command(connection, sql, parameters)) return command.ExecuteScalar();
            });
        }

        public static DataTable Select(string sql, IEnumerable<KeyValuePair<string, object>> parameters = null)
        {
            return Use(connection =>
            {
                using (SqliteCommand command = Command(connection, sql, parameters))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add(reader.GetName(i), typeof(object));
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    return table;
                }
            });
        }
    }
}

namespace VALRELIO.Runtime.Biz.Service
{
    public interface IService { }
    public interface IBusinessService { }

    /// <summary>Base of the business (non-entity) services.</summary>
    public abstract class VALRELIOService : IBusinessService
    {
        protected virtual string GetMetadataName() { return TypeRegistry.NameOf(GetType()); }

        /// <summary>Deletes, through the entity service, every entity that meets the filter.</summary>
        public static void DeleteEntityByFilter<K, T>(IBaseEntityService<K, T> service, Filter filter) where T : SimpleEntity
        {
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            string keyName = MetadataHelper.Current.GetEntity(TypeRegistry.NameOf(typeof(T))).KeyName;
            foreach (T entity in service.GetEntityList(criteria))
                service.DeleteEntity((K)Convert.ChangeType(entity.Get(keyName), typeof(K), CultureInfo.InvariantCulture));
        }
    }
    public interface IStronglyTypedService { }
    public interface IEntityServiceConfig { }

    public interface IPagedList
    {
        IList Entities { get; }
        int TotalCount { get; }
        int PageSize { get; }
        int PageIndex { get; }
    }

    public interface IPagedList<T> : IPagedList
    {
        new IList<T> Entities { get; }
    }

    internal class PagedList<T> : IPagedList<T>
    {
        public PagedList(List<T> entities, int totalCount, int pageSize, int pageIndex)
        {
            Entities = entities; TotalCount = totalCount; PageSize = pageSize; PageIndex = pageIndex;
        }
        public IList<T> Entities { get; private set; }
        IList IPagedList.Entities { get { return (IList)Entities; } }
        public int TotalCount { get; private set; }
        public int PageSize { get; private set; }
        public int PageIndex { get; private set; }
    }

    /// <summary>Queries over any entity (tables and views), untyped.</summary>
    public interface IQueryEntityService
    {
        object GetEntity(object key);
        IList GetEntityList(Criteria criteria);
        IPagedList GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool needCount);
        int GetEntityListCount(Criteria criteria);
    }

    public interface IBaseEntityService<K, T> where T : SimpleEntity
    {
        string DataSourceName { get; }
        T GetEntity(K key);
        IList<T> GetEntityList(Criteria criteria);
        IPagedList<T> GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool needCount);
        int GetEntityListCount(Criteria criteria);
        void InsertEntity(T entity);
        void SaveChanges(T entity);
        void UpdateEntity(T entity);
        void DeleteEntity(K key);
    }

    public interface IQueryService<K, T> { }
    public interface IGTPEntityService<K, T> { }

    /// <summary>The entity service of one entity (named by its metadata name) over its table or view.</summary>
    public abstract class BaseEntityService<K, T> : IBaseEntityService<K, T>, IQueryEntityService where T : SimpleEntity
    {
        private readonly string entityName;

        protected BaseEntityService(string entityName) { this.entityName = entityName; }
        protected BaseEntityService() : this(TypeRegistry.NameOf(typeof(T))) { }

        public string DataSourceName { get { return RuntimeHost.DataSourceName; } }
        protected PersistentEntityInfo Info { get { return MetadataHelper.Current.GetEntity(entityName); } }

        public virtual T GetEntity(K key) { return (T)EntityStore.Load(entityName, key); }
        public virtual IList<T> GetEntityList(Criteria criteria) { return EntityStore.Select<T>(Info, criteria, 0, 0); }
        public virtual IPagedList<T> GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool needCount)
        {
            List<T> list = EntityStore.Select<T>(Info, criteria, pageSize, pageIndex);
            int count = EntityStore.Count(Info, criteria);
            return new PagedList<T>(list, count, pageSize, pageIndex);
        }
        public virtual int GetEntityListCount(Criteria criteria) { return EntityStore.Count(Info, criteria); }
        public virtual void InsertEntity(T entity) { EntityStore.Insert(Info, entity); }
        public virtual void SaveChanges(T entity) { EntityStore.Update(Info, entity); }
        public virtual void UpdateEntity(T entity) { EntityStore.Update(Info, entity); }
        public virtual void DeleteEntity(K key) { EntityStore.Delete(Info, key); }

        object IQueryEntityService.GetEntity(object key) { return EntityStore.Load(entityName, key); }
        IList IQueryEntityService.GetEntityList(Criteria criteria) { return (IList)GetEntityList(criteria); }
        IPagedList IQueryEntityService.GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool needCount)
        {
            return GetPagedEntityList(criteria, pageSize, pageIndex, needCount);
        }
    }

    internal class QueryEntityService<T> : BaseEntityService<object, T> where T : SimpleEntity
    {
        public QueryEntityService(string entityName) : base(entityName) { }
    }

    public static class ServiceFactory
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        /// <summary>The class that implements the interface and shares its [Business] name.</summary>
        public static I GetService<I>() { return (I)GetServiceOf(typeof(I)); }

        /// <summary>For an entity type: a generic query service over that entity.</summary>
        public static object GetService(Type type)
        {
            if (typeof(SimpleEntity).IsAssignableFrom(type))
                return Activator.CreateInstance(typeof(QueryEntityService<>).MakeGenericType(type), TypeRegistry.NameOf(type));
            return GetServiceOf(type);
        }

        private static object GetServiceOf(Type type)
        {
            lock (services)
            {
                object service;
                if (services.TryGetValue(type, out service)) return service;
                string name = TypeRegistry.NameOf(type);
                var candidates = TypeRegistry.All().Where(t => !t.IsAbstract && !t.IsInterface && type.IsAssignableFrom(t)).ToList();
                Type implementation = candidates.FirstOrDefault(t => TypeRegistry.NameOf(t) == name) ?? candidates.FirstOrDefault();
                if (implementation == null) throw new InvalidOperationException("no service implements " + type.FullName);
                service = Activator.CreateInstance(implementation, true);
                services[type] = service;
                return service;
            }
        }
    }

    /// <summary>Reads and writes entities as rows, mapping properties to columns through the metadata.</summary>
    public static class EntityStore
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static SimpleEntity Load(string entityName, object key)
        {
            PersistentEntityInfo info = MetadataHelper.Current.GetEntity(entityName);
            SqlParameters parameters = new SqlParameters();
            string sql = "SELECT * FROM " + info.TableName + " WHERE \"" + info.Key.ColumnName + "\" = " + parameters.Param(ToDb(info.Key, key));
            DataTable table = Database.Select(sql, parameters);
            return table.Rows.Count == 0 ? null : FromRow(info, ClrType(entityName), table.Rows[0]);
        }

        internal static IList<T> LoadChildren<T>(SimpleEntity parent, string listProperty) where T : SimpleEntity
        {
            PersistentEntityInfo parentInfo = MetadataHelper.Current.GetEntity(parent.GetTypeName());
            PersistentPropertyInfo list = parentInfo.GetProperty(listProperty);
            object key = parent.Get(parentInfo.KeyName);
            if (list == null || key == null) return new List<T>();
            return Children<T>(list, key);
        }

        /// <summary>The rows of a List property: those of the linked entity whose link property holds the key.</summary>
        private static List<T> Children<T>(PersistentPropertyInfo list, object key) where T : SimpleEntity
        {
            Criteria criteria = new Criteria();
            criteria.SetFilter(Filter.Equal(list.LinkProperty, key));
            return Select<T>(MetadataHelper.Current.GetEntity(list.Link), criteria, 0, 0);
        }

        internal static List<T> Select<T>(PersistentEntityInfo info, Criteria criteria, int pageSize, int pageIndex) where T : SimpleEntity
        {
            SqlParameters parameters = new SqlParameters();
            string sql = "SELECT * FROM " + info.TableName;
            if (criteria != null) sql += criteria.Where(info, parameters) + criteria.OrderBy(info);
            if (pageSize > 0) sql += " LIMIT " + pageSize + " OFFSET " + (Math.Max(pageIndex, 0) * pageSize);
            Type type = typeof(T).IsAbstract ? ClrType(info.Name) : typeof(T);
            return Database.Select(sql, parameters).Rows.Cast<DataRow>().Select(r => (T)FromRow(info, type, r)).ToList();
        }

        internal static int Count(PersistentEntityInfo info, Criteria criteria)
        {
            SqlParameters parameters = new SqlParameters();
            string sql = "SELECT COUNT(*) FROM " + info.TableName + (criteria == null ? "" : criteria.Where(info, parameters));
            return Convert.ToInt32(Database.Scalar(sql, parameters));
        }

        internal static void Insert(PersistentEntityInfo info, SimpleEntity entity)
        {
            SqlParameters parameters = new SqlParameters();
            List<string> columns = new List<string>(), values = new List<string>();
            foreach (PersistentPropertyInfo p in Columns(info))
            {
                object value = ToDb(p, entity.Values.ContainsKey(p.Name) ? entity.Get(p.Name) : null);
                if (p == info.Key && (value == null || Equals(value, 0L))) continue;
                columns.Add("\"" + p.ColumnName + "\"");
                values.Add(parameters.Param(value));
            }
            Database.Use(connection =>
            {
                Database.Execute(connection, "INSERT INTO " + info.TableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")", parameters);
                if (!columns.Contains("\"" + info.Key.ColumnName + "\""))
                    using (var command = Database.Command(connection, "SELECT last_insert_rowid()", null))
                        entity.Set(info.KeyName, Convert.ToInt64(command.ExecuteScalar()));
                return 0;
            });
        }

        internal static void Update(PersistentEntityInfo info, SimpleEntity entity)
        {
            SqlParameters parameters = new SqlParameters();
            List<string> sets = new List<string>();
            foreach (PersistentPropertyInfo p in Columns(info).Where(p => p != info.Key && entity.Values.ContainsKey(p.Name)))
                sets.Add("\"" + p.ColumnName + "\" = " + parameters.Param(ToDb(p, entity.Get(p.Name))));
            if (sets.Count == 0) return;
            string sql = "UPDATE " + info.TableName + " SET " + string.Join(", ", sets) + " WHERE \"" + info.Key.ColumnName + "\" = " + parameters.Param(ToDb(info.Key, entity.Get(info.KeyName)));
            Database.Execute(sql, parameters);
        }

        /// <summary>Deletes the row and, with it, the rows of its List properties.</summary>
        internal static void Delete(PersistentEntityInfo info, object key)
        {
            foreach (PersistentPropertyInfo list in info.Properties.Where(p => p.DataType == "List"))
            {
                PersistentEntityInfo child = MetadataHelper.Current.GetEntity(list.Link);
                foreach (SimpleEntity row in Children<SimpleEntity>(list, key)) Delete(child, row.Get(child.KeyName));
            }
            SqlParameters parameters = new SqlParameters();
            Database.Execute("DELETE FROM " + info.TableName + " WHERE \"" + info.Key.ColumnName + "\" = " + parameters.Param(ToDb(info.Key, key)), parameters);
        }

        private static IEnumerable<PersistentPropertyInfo> Columns(PersistentEntityInfo info) { return info.Properties.Where(p => p.ColumnName != null); }

        internal static Type ClrType(string entityName)
        {
            Type type = TypeRegistry.Find(entityName).FirstOrDefault(t => typeof(SimpleEntity).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null) throw new InvalidOperationException("no entity class for " + entityName);
            return type;
        }

        private static SimpleEntity FromRow(PersistentEntityInfo info, Type type, DataRow row)
        {
            SimpleEntity entity = (SimpleEntity)Activator.CreateInstance(type, true);
            foreach (PersistentPropertyInfo p in Columns(info))
                if (row.Table.Columns.Contains(p.ColumnName)) entity.Values[p.Name] = FromDb(p, row[p.ColumnName]);
            return entity;
        }

        /// <summary>The value as stored: enums by value, entities by key, dates as text, multilingual text as JSON.</summary>
        public static object ToDb(PersistentPropertyInfo property, object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is VALRELIOEnum) return ((VALRELIOEnum)value).Value;
            if (value is MultilingualString) return ((MultilingualString)value).ToJson();
            if (value is SimpleEntity)
            {
                SimpleEntity entity = (SimpleEntity)value;
                return entity.Get(MetadataHelper.Current.GetEntity(entity.GetTypeName()).KeyName);
            }
            if (value is LongKey) return ((LongKey)value).Value;
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is Enum) return value.ToString();
            if (property != null && (property.DataType == "Long" || property.DataType == "Entity") && value is string && ((string)value).Length > 0)
            {
                long number;
                if (long.TryParse((string)value, out number)) return number;
            }
            return value;
        }

        private static object FromDb(PersistentPropertyInfo p, object value)
        {
            if (value == null || value is DBNull) return p.DataType == "Multilingual" ? new MultilingualString() : null;
            switch (p.DataType)
            {
                case "Long": return Convert.ToInt64(value);
                case "Integer": return Convert.ToInt32(value);
                case "Boolean": return Convert.ToInt64(value) != 0;
                case "Decimal": return Convert.ToDecimal(value);
                case "DateTime": return value is string ? DateTime.Parse((string)value, CultureInfo.InvariantCulture) : Convert.ToDateTime(value);
                case "Binary": return value as byte[];
                case "Multilingual": return MultilingualString.FromJson(Convert.ToString(value));
                case "Enum": return Convert.ToString(value).Length == 0 ? null : EnumFactory.ValueOf(p.Link, Convert.ToString(value));
                case "Entity": return new EntityReference { EntityName = p.Link, Key = value };
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}

namespace VALRELIO.Runtime.EntityService
{
    public static class EntityServiceUtils
    {
        /// <summary>Entities are loaded whole here, so there are no large properties left to load.</summary>
        public static void ExpandLobProperties(string dataSourceName, object entity, params string[] properties) { }

        /// <summary>Reserves the next count values of a named sequence (kept in a platform table) and returns the first.</summary>
        public static long GetNextSequence(string name, int count)
        {
            return Database.Use(connection =>
            {
                var p = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@n", name), new KeyValuePair<string, object>("@c", count) };
                Database.Execute(connection, "INSERT INTO T_SYS_SEQUENCE (F_NAME, F_VALUE) VALUES (@n, @c) ON CONFLICT(F_NAME) DO UPDATE SET F_VALUE = F_VALUE + @c", p);
                using (var command = Database.Command(connection, "SELECT F_VALUE FROM T_SYS_SEQUENCE WHERE F_NAME = @n", p))
                    return Convert.ToInt64(command.ExecuteScalar()) - count + 1;
            });
        }
    }
}

namespace VALRELIO.Runtime.DataService
{
    /// <summary>Raw SQL on the database behind a data access name.</summary>
    public class GSqlDataAccess
    {
        internal GSqlDataAccess(string name) { Name = name; }
        public string Name { get; private set; }

        public static DataSet SelectDataSet(string dataAccessName, string sql)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Database.Select(sql));
            return result;
        }

        public static int ExecuteNonQuery(string dataAccessName, string sql) { return Database.Execute(sql); }

        private SqliteConnection connection;

        /// <summary>Opens a connection that this data access's statements use until CloseDatabase (inside a call's
        /// transaction they use the transaction's connection).</summary>
        public void OpenDatabase() { if (connection == null && !Database.InTransaction) connection = Database.Connect(); }
        public int ExecuteNonQuery(string sql) { return connection != null ? Database.Execute(connection, sql) : Database.Execute(sql); }
        public void CloseDatabase() { if (connection != null) { connection.Dispose(); connection = null; } }
    }

    public static class GSqlDataAccessFactory
    {
        public static GSqlDataAccess GetDataAccess(string dataAccessName) { return new GSqlDataAccess(dataAccessName); }
    }
}
