/*
 * Exposes organization-tree actions to the web UI. Every action fetches ITreeService from
 * ServiceFactory on each call and hands its argument object through. FindMulti is the one action
 * with logic of its own. It splits a multi-keyword string and runs one service Find per keyword.
 * It keeps a single best match for each keyword, then drops repeats by FullID, so the returned
 * array follows keyword order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Auth;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.WebUI.Serializer.Annotations;
using VALRELIO.Workflow.Biz.Orgs.JsonDataType;
using VALRELIO.Workflow.Orgs.Services;

namespace VALRELIO.Workflow.Orgs.Controllers
{
	[Business("VALRELIO.Workflow.Orgs.Tree", Type = MetadataRuntimeType.WebUI)]
	[Generated]
	[Version("1.0.0.0")]
	public class TreeUIController : PageUIController
	{

        [UIAction]
        public OrgObject[] GetTreeKinds(TreeObject.GetTreeKindsArgs Args)
        {
            var service = ServiceFactory.GetService<ITreeService>();
            return service.GetTreeKinds(Args);
        }

        [UIAction]
        public OrgObject[] GetChildren(TreeObject.GetChildrenArgs Args)
        {
            var service = ServiceFactory.GetService<ITreeService>();
            return service.GetChildren(Args);
        }

        [UIAction]
        public OrgObject[] Find(TreeObject.FindArgs Args)
        {
            var service = ServiceFactory.GetService<ITreeService>();
            return service.Find(Args);
        }

        [UIAction]
        public OrgObject[] FindMulti(TreeObject.FindMultiArgs Args)
        {
            OrgObject[] orgList = null;

            //用于返回值
            IList<OrgObject> ResList = new List<OrgObject>();

            var service = ServiceFactory.GetService<ITreeService>();

            // Full-width semicolons become ASCII ones so either separator works, and a null
            // filters string throws here. Example: " A；B;;C " trims and converts to "A;B;;C",
            // which splits into "A", "B", "" and "C".
            string filters = Args.filters.Trim().Replace('；', ';');

            string[] filterList = filters.Split(';');
            OrgObject[] findOrgList = null;
            List<string> idList = new List<string>();

            IList<OrgObject> distinctRes = new List<OrgObject>();
            //将查到的每个关键字的第一个结果存起来，用于返回
            int count = 0;

            for (int i = 0; i < filterList.Length; i++)
            {
                // Blank entries from doubled or trailing separators are skipped, so they never
                // reach Find.
                if (!string.IsNullOrWhiteSpace(filterList[i]))
                {
                    findOrgList = service.Find(new TreeObject.FindArgs()
                    {
                        filter = filterList[i].Trim(),
                        ranges = Args.ranges,
                        treeKind = Args.treeKind
                    });

                    if (findOrgList != null && findOrgList.Length > 0)
                    {
                        // Only one org is kept per keyword: the exact-name match if there is one,
                        // otherwise the first result. count always equals ResList.Count here, so
                        // Insert appends in keyword order. Keywords with no results add nothing.
                        ResList.Insert(count++, ExactMatchOrg(filterList[i].Trim(), findOrgList));
                        if (!Args.isSingle)
                            findOrgList = ResList.ToArray();
                    }
                }
            }

            //将ResList去重
            for (int i = 0; i < ResList.Count; i++)
            {
                // Keeps the first org seen for each FullID, so two keywords that resolve to the
                // same org produce one entry.
                if (!idList.Contains(ResList[i].FullID))
                {
                    idList.Add(ResList[i].FullID);
                    distinctRes.Add(ResList[i]);
                }
            }

            orgList = new OrgObject[distinctRes.Count];

            for (int i = 0; i < distinctRes.Count; i++)
            {
                orgList[i] = distinctRes[i];
            }
            
            return orgList;
        }

        /// <summary>
        /// Returns the first org whose Name equals filter exactly, using C#'s ordinal,
        /// case-sensitive string ==; otherwise it returns orgList[0]. The array must be non-empty,
        /// which FindMulti checks before calling. Example: filter "Sales" with names ["Sales Dept",
        /// "Sales"] returns the second org, while "sales" returns the first.
        /// </summary>
        private OrgObject ExactMatchOrg(string filter, OrgObject[] orgList)
        {
            OrgObject match = orgList[0];
            for (int i = 0; i < orgList.Length; i++)
            {
                if (orgList[i].Name == filter)
                {
                    match = orgList[i];
                    break;
                }
            }
            return match;
        }

        /// <summary>
        /// 获取当前用户管理的部门列表
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        [UIAction]
        public OrgObject[] GetLeaderDeptList(TreeObject.GetLeaderDeptListArgs Args)
        {
            var service = ServiceFactory.GetService<ITreeService>();
            return service.GetLeaderDeptList(Args);

        }
    }
}
