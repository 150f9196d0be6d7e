using System;
using System.Collections.Generic;

namespace VALRELIO.Workflow.Orgs
{
    /// <summary>
    /// 组织服务：树类型、子节点、关键字查找和领导的部门。
    /// </summary>
    public interface IOrgService
    {
        /// <summary>
        /// 组织树的类型（ID、名称均为树类型）。
        /// </summary>
        IList<OrgObject> GetTreeKinds();

        /// <summary>
        /// 某树类型中节点的子节点；id为空时取根节点。
        /// </summary>
        IList<OrgObject> GetChildren(string id, string treeKind);

        /// <summary>
        /// 按关键字（名称或ID）查找某树类型的节点；有范围（单位的FullID）时只在范围内查找。
        /// </summary>
        IList<OrgObject> Query(string filter, string treeKind, string[] ranges);

        /// <summary>
        /// 用户领导的部门。
        /// </summary>
        IList<OrgObject> GetLeaderDeptList(string userID);
    }
}
