// Stand-in for two platform modules: VALRELIO.Services.Common (the module tree, kept in a platform
// table) and VALRELIO.Services.Organization (the org directory and the signed-in user).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using VALRELIO.Runtime;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Services.Common.Entities;

namespace VALRELIO.Services.Common.Entities
{
    /// <summary>A row of the module tree: FullCode is the codes of its path joined by '.'.</summary>
    [Serializable]
    [Business("VALRELIO.Services.Common.ModuleTree", MetadataRuntimeType.Native)]
    public class ModuleTree : BaseEntity
    {
        public ModuleTree() : base("VALRELIO.Services.Common.ModuleTree") { }
        protected ModuleTree(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public long ID { get { return GetLong("ID"); } set { SetLong("ID", value); } }
        public string Code { get { return GetString("Code"); } set { SetString("Code", value); } }
        public string Name { get { return GetString("Name"); } set { SetString("Name", value); } }
        public string FullCode { get { return GetString("FullCode"); } set { SetString("FullCode", value); } }
        public string FullName { get { return GetString("FullName"); } set { SetString("FullName", value); } }
        public int Level { get { return GetInteger("Level"); } set { SetInteger("Level", value); } }
    }
}

namespace VALRELIO.Services.Common.Services
{
    [Business("VALRELIO.Services.Common.ModuleTree", MetadataRuntimeType.Service)]
    public interface IModuleTreeService : IBaseEntityService<long, ModuleTree>
    {
        /// <summary>The rows from the root down to the given number of levels.</summary>
        IList QueryModuleTreeFromRoot(int level, string filter, string kind);
        /// <summary>The rows under a full code, down to the given number of levels below it.</summary>
        IList QueryModuleTreeByFilter(string fullCode, int level, string filter, string kind);
    }

    [Business("VALRELIO.Services.Common.ModuleTree", MetadataRuntimeType.Service)]
    public class ModuleTreeService : BaseEntityService<long, ModuleTree>, IModuleTreeService
    {
        protected ModuleTreeService() : base("VALRELIO.Services.Common.ModuleTree") { }

        public IList QueryModuleTreeFromRoot(int level, string filter, string kind)
        {
            return (IList)Query(null, level);
        }

        public IList QueryModuleTreeByFilter(string fullCode, int level, string filter, string kind)
        {
            return (IList)Query(fullCode, level);
        }

        private IList<ModuleTree> Query(string fullCode, int levels)
        {
            int top = 0;
            Filter filter = null;
            if (!string.IsNullOrEmpty(fullCode))
            {
                Criteria parent = new Criteria();
                parent.SetFilter(Filter.Equal("FullCode", fullCode));
                IList<ModuleTree> found = GetEntityList(parent);
                if (found.Count == 0) return new List<ModuleTree>();
                top = found[0].Level;
                filter = Filter.Like("FullCode", fullCode + ".%");
            }
            List<ModuleTree> result = new List<ModuleTree>();
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            criteria.AddSortsAsc("FullCode");
            foreach (ModuleTree m in GetEntityList(criteria))
                if (m.Level > top && m.Level <= top + levels) result.Add(m);
            return result;
        }
    }
}

namespace VALRELIO.Services.Organization.Entities
{
    /// <summary>A node of the org directory: a unit or a person (Kind), in a tree kind.</summary>
    public class OrgNode
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string FullID { get; set; }
        public string FullName { get; set; }
        public string Kind { get; set; }
        public string TreeKind { get; set; }
        public string ParentID { get; set; }
        public string LeaderID { get; set; }
    }
}

namespace VALRELIO.Services.Organization
{
    using VALRELIO.Services.Organization.Entities;

    /// <summary>The org directory (rows of a platform table) and the signed-in user.</summary>
    public static class OrgDirectory
    {
        private static readonly AsyncLocal<string> currentUserID = new AsyncLocal<string>();

        /// <summary>The signed-in user's id; the host takes it from the request.</summary>
        public static string CurrentUserID { get { return currentUserID.Value; } set { currentUserID.Value = value; } }

        /// <summary>The nodes that meet an SQL condition over the columns F_ID, F_NAME, F_FULL_ID, F_FULL_NAME,
        /// F_KIND, F_TREE_KIND, F_PARENT_ID, F_LEADER_ID; the values are the parameters @p0, @p1, ...</summary>
        public static List<OrgNode> Select(string condition, params object[] values)
        {
            var parameters = values.Select((v, i) => new KeyValuePair<string, object>("@p" + i, v));
            DataTable table = Database.Select("SELECT * FROM T_SYS_ORG WHERE " + condition + " ORDER BY F_SORT, F_FULL_ID", parameters);
            return table.Rows.Cast<DataRow>().Select(r => new OrgNode
            {
                ID = r["F_ID"] as string, Name = r["F_NAME"] as string, FullID = r["F_FULL_ID"] as string,
                FullName = r["F_FULL_NAME"] as string, Kind = r["F_KIND"] as string, TreeKind = r["F_TREE_KIND"] as string,
                ParentID = r["F_PARENT_ID"] as string, LeaderID = r["F_LEADER_ID"] as string
            }).ToList();
        }
    }
}
