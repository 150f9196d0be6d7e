/*
 * Builds the current user's workflow task-list filter and also holds small result types for task
 * operations, links and annotations. The UserInfo constructor calls GetWorkFlowSession. That
 * method reads the current user's organization entries and collects every prefix of each
 * slash-separated FullID into a quoted, comma-separated list. It then appends the user name, taken
 * from the last segment of the first entry. The other classes only hold properties.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Workflow.Orgs;

namespace VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result
{
    //工作流中登录用户信息（用于过滤任务列表）
    public class UserInfo
    {
        public string OrgFilter { get; set; }
        public string UserData { get; set; }


        /// <summary>
        /// 设置工作流待办列表查询参数
        /// </summary>
        public static void GetWorkFlowSession(ref string sWorkflowUserData, ref string sWorkflowOrgFilter)
        {
            //1.获取用户信息（包括组织结构信息）
            List<OrgObject> lstOrgObjects = OrgUtils.GetCurrentUsers();

            //2.根据登录人信息设置相应的Session
            string strSearched = ",";
            string strSplitter = "/";
            for (int k = 0; k < lstOrgObjects.Count; k++)
            {
                string[] arrFullID = lstOrgObjects[k].FullID.Split(strSplitter[0]);
                string strOrgPath = "";
                for (int m = 0; m < arrFullID.Length; m++)
                {
                    // Each prefix is built in turn, so a FullID of "A/B/u1" gives "A", then "A/B",
                    // then "A/B/u1".
                    strOrgPath = strOrgPath + (strOrgPath == "" ? "" : strSplitter) + arrFullID[m];
                    if (strSearched.IndexOf("," + strOrgPath + ",") == -1)
                    {
                        strSearched += strOrgPath + ",";
                        // Each new path is quoted and added once, so that example yields
                        // 'A','A/B','A/B/u1'.
                        sWorkflowOrgFilter += (sWorkflowOrgFilter == "" ? ("'") : ",'") + strOrgPath + "'";
                    }

                    // The user name is only set from the first entry's last segment, and only when
                    // the caller passed none.
                    if (string.IsNullOrEmpty(sWorkflowUserData) && (k == 0) && (m == arrFullID.Length - 1))//另外，将组织结构中用户的名存起来（备用）
                        sWorkflowUserData = arrFullID[arrFullID.Length - 1];
                }
            }

            // This runs even when there are no entries, which gives ''. The example ends as
            // 'A','A/B','A/B/u1','u1'.
            sWorkflowOrgFilter += (sWorkflowOrgFilter == "" ? ("'") : ",'") + (sWorkflowUserData) + "'";     //同时，也将用户的ID放进去
        }

        public UserInfo()
        {
            //设置当前登录用户信息
            string sWorkflowUserData = "";
            string sWorkflowOrgFilter = "";
            UserInfo.GetWorkFlowSession(ref sWorkflowUserData, ref sWorkflowOrgFilter);

            this.UserData = sWorkflowUserData;
            this.OrgFilter = sWorkflowOrgFilter;
        }
    }

    //操作情况
    public class CanOperation
    {
        public int canProcess { get; set; }
        public int canCallback { get; set; }
        public int freeTask { get; set; }
    }

    //链接
    public class TaskURL
    {
        public string type { get; set; }
        public string url { get; set; }
        public string urlTemplate { get; set; }
        public string trigger { get; set; }
    }

    //批注
    public class Annotate
    {
        public bool success { get; set; }
        public string remark { get; set; }
        public string result { get; set; }
        public string handSign { get; set; }
    }

    //处理单模版
    public class AnnotateTemplate
    {
        public string template { get; set; }
    }
}
