/*
 * Concrete tree service. Each action gets an org service from OrgServiceFactory with the same
 * empty-string argument, calls one query on it, and converts the result to an array.
 * GetLeaderDeptList looks up the current user's ID through OrgUtils before querying, and ignores
 * its argument object. Find turns the optional ranges string into the string array the org query
 * expects.
 */
using System;
using System.Linq;

using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.DataAccess;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Core.Data.Expression;
using VALRELIO.Runtime.Core.Annotations;
using VALRELIO.Runtime.DataObject.BizEntity.Extensions;
using VALRELIO.Workflow.Biz.Orgs.JsonDataType;

namespace VALRELIO.Workflow.Orgs.Services
{
	[Business("VALRELIO.Workflow.Orgs.Tree", Type = MetadataRuntimeType.Service)]
	public class TreeService : AbstractTreeService
	{
        /// <summary>
        /// 获取树的类型
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        [Generated]
        protected override OrgObject[] GetTreeKinds(TreeObject.GetTreeKindsArgs Args)
        {
            IOrgService service = OrgServiceFactory.GetOrgService("");
            // ToArray materializes the org service's result so the UI action receives a plain
            // array.
            return service.GetTreeKinds().ToArray();
        }

        /// <summary>
        /// 获取子树结构
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        [Generated]
        protected override OrgObject[] GetChildren(TreeObject.GetChildrenArgs Args)
        {
            IOrgService service = OrgServiceFactory.GetOrgService("");
            return service.GetChildren(Args.id, Args.treeKind).ToArray();
        }

        /// <summary>
        /// 根据输入参数查找组织机构
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        [Generated]
        protected override OrgObject[] Find(TreeObject.FindArgs Args)
        {
            IOrgService service = OrgServiceFactory.GetOrgService("");
            // Null or empty ranges become an empty array rather than null, so Query always
            // receives an array. Example: "a;b" becomes ["a", "b"], while "a;;b" keeps an empty
            // middle entry because Split is called without RemoveEmptyEntries.
            if (string.IsNullOrEmpty(Args.ranges))
            {
                return service.Query(Args.filter, Args.treeKind, new string[] { }).ToArray();
            }
            else
            {
                var ranges = Args.ranges.Split(new char[] { ';' });
                return service.Query(Args.filter, Args.treeKind, ranges).ToArray();
            }
        }

        /// <summary>
        /// 获取当前用户管理的部门列表
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        [Generated]
        protected override OrgObject[] GetLeaderDeptList(TreeObject.GetLeaderDeptListArgs Args)
        {
            // Departments are looked up for the calling user, so nothing in Args affects the
            // result.
            string userID = OrgUtils.GetUserID();

            IOrgService service = OrgServiceFactory.GetOrgService("");
            return service.GetLeaderDeptList(userID).ToArray();

        }
    }
}
