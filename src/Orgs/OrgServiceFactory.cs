/*
 * Answers organization queries. The factory hands out a directory-backed service for the empty
 * provider name. That service turns each request into a condition string with @p placeholders plus
 * a matching value list, runs it through OrgDirectory.Select, and maps the returned nodes to
 * OrgObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Services.Organization;
using VALRELIO.Services.Organization.Entities;

namespace VALRELIO.Workflow.Orgs
{
    /// <summary>
    /// 组织服务工厂：""为默认提供者（平台的组织目录）。
    /// </summary>
    public static class OrgServiceFactory
    {
        public static IOrgService GetOrgService(string provider)
        {
            // A null or empty name gets a new instance on each call. Any other name throws
            // ArgumentException.
            if (string.IsNullOrEmpty(provider))
                return new DirectoryOrgService();
            throw new ArgumentException("未知的组织服务提供者：" + provider);
        }
    }

    /// <summary>
    /// 基于平台组织目录的组织服务。
    /// </summary>
    internal class DirectoryOrgService : IOrgService
    {
        public IList<OrgObject> GetTreeKinds()
        {
            // Takes distinct non-empty tree kinds. Each becomes an OrgObject whose ID, Name,
            // FullID and FullName are all that kind string.
            List<string> kinds = OrgDirectory.Select("F_TREE_KIND IS NOT NULL AND F_TREE_KIND <> ''").Select(n => n.TreeKind).Distinct().ToList();
            return kinds.Select(k => new OrgObject() { ID = k, Name = k, FullID = k, FullName = k }).ToList();
        }

        public IList<OrgObject> GetChildren(string id, string treeKind)
        {
            List<object> values = new List<object>();
            // With no id, the roots are the nodes whose parent is null or empty. Otherwise the
            // parent must equal id, bound as @p0.
            string condition = string.IsNullOrEmpty(id) ? "(F_PARENT_ID IS NULL OR F_PARENT_ID = '')" : Param("F_PARENT_ID = ", id, values);
            return Select(condition, treeKind, values);
        }

        public IList<OrgObject> Query(string filter, string treeKind, string[] ranges)
        {
            List<object> values = new List<object>();
            // Matches the filter as a substring of the name or as the exact ID. For example, "ab"
            // gives "(F_NAME LIKE @p0 OR F_ID = @p1)" with the values "%ab%" and "ab".
            string condition = "(" + Param("F_NAME LIKE ", "%" + filter + "%", values) + " OR " + Param("F_ID = ", filter, values) + ")";
            List<string> inside = new List<string>();
            // ranges must not be null. Each non-blank, trimmed range admits that node or any node
            // whose FullID starts with range plus "/". The ranges are ORed together and then ANDed
            // with the name test.
            foreach (string range in ranges.Where(r => !string.IsNullOrWhiteSpace(r)).Select(r => r.Trim()))
                inside.Add(Param("F_FULL_ID = ", range, values) + " OR " + Param("F_FULL_ID LIKE ", range + "/%", values));
            if (inside.Count > 0)
                condition += " AND (" + string.Join(" OR ", inside) + ")";
            return Select(condition, treeKind, values);
        }

        public IList<OrgObject> GetLeaderDeptList(string userID)
        {
            if (string.IsNullOrEmpty(userID))
                return new List<OrgObject>();
            return OrgDirectory.Select("F_LEADER_ID = @p0", userID).Select(OrgObject.From).ToList();
        }

        /// <summary>
        /// 加上树类型条件（为空时不限）后查询。
        /// </summary>
        private static IList<OrgObject> Select(string condition, string treeKind, List<object> values)
        {
            if (!string.IsNullOrEmpty(treeKind))
                condition += " AND " + Param("F_TREE_KIND = ", treeKind, values);
            return OrgDirectory.Select(condition, values.ToArray()).Select(OrgObject.From).ToList();
        }

        private static string Param(string expression, object value, List<object> values)
        {
            values.Add(value);
            return expression + "@p" + (values.Count - 1);
        }
    }
}
