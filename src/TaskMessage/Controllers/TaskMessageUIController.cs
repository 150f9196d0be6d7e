/*
 * Serves the workflow task and message center through UI actions: recall and process checks, task
 * content, pop-up URLs, annotations, permission bit codes, and task lists and counts for the
 * portal and the app. Data comes from the T_WF_TASK table in two ways: as SQL built with
 * string.Format and run through GSqlDataAccess on "valrelio_workflow", or through ITaskService and
 * ITaskContentService. The two session fields are loaded lazily by getOperCode and then reused by
 * later calls on the same instance. Paged list queries first go through SetQueryFilter, which
 * rewrites Limit filters with GetColumnFromProperty and GetLimitSql, and only then reach
 * QueryByCriteria. The portal SQL methods build their statement with getSelectSQL, then
 * getQuerySQL, and map each row with ReadRowData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.WebUI.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Workflow.TaskMessage.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Workflow.Tasks.Services;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Services.Organization.Entities;
using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result;

namespace VALRELIO.Workflow.TaskMessage.Controllers
{
    /// <summary>
    /// Page controller for the TaskMessage business object; every public member marked UIAction is
    /// called from the UI, and the private helpers support them.
    /// </summary>
    [Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.TaskMessage.TaskMessage", Runtime.Core.Loaders.MetadataRuntimeType.BackLogic)]
    [Runtime.Core.Loaders.GeneratedAttribute()]
    [Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    public class TaskMessageUIController : PageUIController
    {
        /// <summary>
        /// Current user's workflow identity string, matched as a substring inside executor and
        /// creator full IDs. Both fields stay empty until getOperCode fills them.
        /// </summary>
        string sWorkflowUserData = "";
        /// <summary>
        /// Organization filter string from the session. getOperCode loads the session only while
        /// this value is empty, so if the session returns an empty filter, both fields are reloaded
        /// on every call.
        /// </summary>
        string sWorkflowOrgFilter = "";

        /// <summary>
        /// Each permission code is a separate single bit, so codes combine with OR and are tested
        /// with AND; for example, Process plus Change gives 0x0002 | 0x0040 = 0x0042.
        /// </summary>
        int OperCode_Process = 0x0002;
        int OperCode_Recovery = 0x0020;
        int OperCode_Change = 0x0040;

        /// <summary>
        /// Builds the permission bit mask for one query row from its status and the session user.
        /// Both bits need the Running status. Process is set when ExecutorID contains the user
        /// string, and Change when CreatorFullID contains it. A running task created and assigned
        /// to the same user returns 0x0042; a task that is not running returns 0.
        /// </summary>
        private int getOperCode(TaskMessageQuery task)
        {
            // Lazy session load; the first row of a GetTaskList page pays for it and later rows
            // reuse the fields.
            if (string.IsNullOrEmpty(this.sWorkflowOrgFilter))
                VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.UserInfo.GetWorkFlowSession(ref sWorkflowUserData, ref sWorkflowOrgFilter);

            int opercode = 0;
            if (task.Status == VALRELIO.Workflow.Tasks.Entities.TaskStatus.Running)
            {
                // IndexOf tests containment, not equality, so the user string only has to appear
                // somewhere inside ExecutorID.
                if (!string.IsNullOrEmpty(task.ExecutorID) && task.ExecutorID.IndexOf(sWorkflowUserData) > -1)
                { opercode = opercode | this.OperCode_Process; }
            }

            if (task.Status == VALRELIO.Workflow.Tasks.Entities.TaskStatus.Running)
            {
                if (task.CreatorFullID.IndexOf(sWorkflowUserData) > -1)
                { opercode = opercode | this.OperCode_Change; }
            }

            return opercode;
        }


        #region 判断是否可以召回

        /// <summary>
        /// 判断是否可以召回
        /// </summary>
        [UIAction]
        public bool CanRecover(int taskID)
        {
            // Recall is first judged on the parent flow row, the one whose F_ID equals this task's
            // F_FLOW_ID, and only then on the task entity itself.
            string sql = string.Format("SELECT F_TYPE, F_STATUS FROM T_WF_TASK WHERE F_ID=(SELECT F_FLOW_ID FROM T_WF_TASK WHERE F_ID={0})", taskID);
            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);
            // A task with no matching parent flow row can never be recalled.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            // The terminal statuses are checked only when the parent is of type "Process"; a
            // parent of any other type goes straight to the task check below.
            if (ds.Tables[0].Rows[0]["F_TYPE"].ToString() == "Process") //流程
            {
                if (ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Finished" || ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Aborted" || ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Waited")
                {
                    return false;
                }
            }

            ITaskService taskservice = ServiceFactory.GetService<ITaskService>();
            Task task = taskservice.GetEntity(taskID);
            if (task == null)
            {
                return false;
            }


            // A task can be recalled only if it was never opened (OpenTime is still
            // DateTime.MinValue) and has no terminator name recorded.
            bool canrecover = task.OpenTime == DateTime.MinValue && string.IsNullOrEmpty(task.TerminatorName);

            return canrecover;
        }

        /// <summary>
        /// 流程是否可以处理
        /// </summary>
        [UIAction]
        public bool FlowCanProcess(int taskID)
        {
            // The task's own Running status wins at once; a missing row or any other status falls
            // through to the parent flow check.
            string sql = string.Format("SELECT F_STATUS FROM T_WF_TASK WHERE F_ID={0}", taskID);
            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Running") return true;

            // Second query reads the parent flow's status. For example, a Finished task whose flow
            // is still Running returns true.
            sql = string.Format("SELECT F_STATUS FROM T_WF_TASK WHERE F_ID=(SELECT F_FLOW_ID FROM T_WF_TASK WHERE F_ID={0})", taskID);
            ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            // Finished, Aborted and Waited block processing; any other flow status, including
            // unknown values, allows it.
            if (ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Finished" || ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Aborted" || ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Waited")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 流程是否可以处理
        /// </summary>
        [UIAction]
        public bool BizFlowCanProcess(string bizCode, string dataID)
        {
            // Looks up tasks by module code and F_DATA1 instead of by task ID. Both values have
            // their quotes doubled by EscapeSqlValue before they are placed in quotes; any running
            // match returns true.
            string sql = string.Format("SELECT F_STATUS FROM T_WF_TASK WHERE F_MODULE_FCODE='{0}' AND F_DATA1='{1}' AND F_STATUS='Running'", EscapeSqlValue(bizCode), EscapeSqlValue(dataID));
            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);
            if (ds.Tables[0].Rows.Count > 0) return true;

            // IN can return several parent flows, but only the first row returned is checked
            // below. The query sets no order, so with more than one flow the row inspected is not
            // fixed.
            sql = string.Format("SELECT F_STATUS FROM T_WF_TASK WHERE F_ID IN (SELECT F_FLOW_ID FROM T_WF_TASK WHERE F_MODULE_FCODE='{0}' AND F_DATA1='{1}')", EscapeSqlValue(bizCode), EscapeSqlValue(dataID));
            ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            if (ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Finished" || ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Aborted" || ds.Tables[0].Rows[0]["F_STATUS"].ToString() == "Waited")
            {
                return false;
            }
            return true;
        }

        #region

        /// <summary>
        /// 获取流程实例化任务
        /// </summary>
        [UIAction]
        public string[] getTaskID(string entity, string data, string[] status)
        {
            // A null status array adds no status filter; otherwise each value is quoted and
            // joined, so {"Running","Waited"} becomes " AND F_STATUS IN ('Running','Waited')".
            string statuscondition = "";

            if (status != null)
            {
                statuscondition = " AND F_STATUS IN (";
                for (int i = 0; i < status.Length; i++)
                {
                    statuscondition += ((i == 0 ? "" : ",") + "'" + EscapeSqlValue(status[i]) + "'");
                }
                statuscondition += ")";
            }

            // Matches on F_KEY1 (entity) and F_DATA1 (data). Every row's F_ID is returned as a
            // string, in database order.
            string sql = string.Format("SELECT F_ID FROM T_WF_TASK WHERE F_KEY1='{0}' AND F_DATA1='{1}' {2}", EscapeSqlValue(entity), EscapeSqlValue(data), statuscondition);
            DataSet tasks = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);

            List<string> taskids = new List<string>();
            foreach (DataRow dr in tasks.Tables[0].Rows)
            {
                taskids.Add(dr["F_ID"].ToString());
            }

            return taskids.ToArray();
        }

        /// <summary>
        /// 获取流程实例化Flow
        /// </summary>
        [UIAction]
        public string[] getFlowID(string entity, string data, string[] status)
        {
            // Builds the same optional status clause as getTaskID.
            string statuscondition = "";

            if (status != null)
            {
                statuscondition = " AND F_STATUS IN (";
                for (int i = 0; i < status.Length; i++)
                {
                    statuscondition += ((i == 0 ? "" : ",") + "'" + EscapeSqlValue(status[i]) + "'");
                }
                statuscondition += ")";
            }

            // DISTINCT makes each flow appear once, even when several of its tasks match.
            string sql = string.Format("SELECT DISTINCT F_FLOW_ID FROM T_WF_TASK WHERE F_KEY1='{0}' AND F_DATA1='{1}' {2}", EscapeSqlValue(entity), EscapeSqlValue(data), statuscondition);
            DataSet flows = GSqlDataAccess.SelectDataSet("valrelio_workflow", sql);

            List<string> flowids = new List<string>();
            foreach (DataRow dr in flows.Tables[0].Rows)
            {
                flowids.Add(dr["F_FLOW_ID"].ToString());
            }

            return flowids.ToArray();
        }
        #endregion
        #endregion

        #region APP使用

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        [UIAction]
        public VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.UserInfo GetUserInfo()
        {
            // Returns a fresh UserInfo; whatever it holds is filled by its own constructor.
            return new VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.UserInfo();
        }
        /// <summary>
        /// 获取当前用户的操作权限
        /// </summary>
        [UIAction]
        public VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.CanOperation GetTaskCanProcess(int iTaskID)
        {
            // Reads the session into locals rather than into the cached fields, so this action
            // always uses fresh session data.
            string userdata = ""; string orgdata = "";
            VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.UserInfo.GetWorkFlowSession(ref userdata, ref orgdata);

            ITaskService taskservice = ServiceFactory.GetService<ITaskService>();
            Task task = taskservice.GetEntity(iTaskID);
            if (task == null)
            {
                // The message text says the task has been deleted and cannot be acted on. It is
                // thrown instead of returning an empty result.
                throw new VALRELIOBizException(null, "任务已被删除，不能进行操作。");
            }
            VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.CanOperation result = new VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.CanOperation();


            if (task.Status == TaskStatus.Running)
            {
                // Processing is allowed when the user string appears in the executor full ID, or
                // when the executor full ID appears inside the org filter, which covers a task
                // assigned to an organization unit the user belongs to. An empty ExecutorFullID
                // passes the second test, because IndexOf of an empty string returns 0.
                if (task.ExecutorFullID != null && (task.ExecutorFullID.IndexOf(userdata) > -1 || orgdata.IndexOf(task.ExecutorFullID) > -1))
                { result.canProcess = 1; }
            }

            if (task.Status == TaskStatus.Running)
            {
                // Callback (recall) is offered only to a user whose string appears in the creator
                // full ID, and only while the task is running.
                if (task.CreatorFullID.IndexOf(userdata) > -1)
                { result.canCallback = 1; }
            }

            // freeTask depends only on the task type, whatever the status. Flags that are not set
            // keep the values the CanOperation constructor gives them.
            if (task.Type == TaskType.Task)
            {
                result.freeTask = 1;
            }
            return result;
        }


        /// <summary>
        /// 获取业务数据ID
        /// </summary>
        [UIAction]
        public Task GetTaskContent(int iTaskID)
        {
            ITaskService taskservice = ServiceFactory.GetService<ITaskService>();
            // Returns the entity as the service gives it, so a missing task is not turned into an
            // exception here, unlike the other actions.
            return taskservice.GetEntity(iTaskID);
        }


        /// <summary>
        /// 获取APP中弹出路径
        /// </summary>
        [UIAction]
        public VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.TaskURL GetTaskURL(int iTaskID)
        {
            ITaskService taskservice = ServiceFactory.GetService<ITaskService>();
            Task task = taskservice.GetEntity(iTaskID);

            if (task == null)
            {
                throw new VALRELIOBizException(null, "任务已被删除，不能进行操作。");
            }

            ITaskContentService TaskContentService = ServiceFactory.GetService<ITaskContentService>();
            TaskContent content = TaskContentService.GetEntity(iTaskID);

            // Without a URL of its own, the content of another task-kind entry in the same flow is
            // used. The newest entry (highest ID) assigned to the current user is preferred; if
            // there is none, the newest entry with any executor is used.
            if (string.IsNullOrEmpty(content.URL))
            {
                List<OrgObject> orgusers = VALRELIO.Workflow.Orgs.OrgUtils.GetCurrentUsers();
                // Only the first of the current users is considered. With user ID 15, the LIKE
                // pattern is "%/15.S", which matches executor full IDs ending in "/15.S".
                string filter = "%/" + orgusers[0].ID.ToString() + ".S";

                IList<Task> appurllist = taskservice.GetEntityList(new Criteria().SetFilter(Filter.Equal("FlowID", task.FlowID) & Filter.Equal("MessageKind", VALRELIO.Workflow.Tasks.Entities.MessageKind.Task) & Filter.Like("ExecutorFullID", filter)).AddSortsDesc("ID"));

                if (appurllist.Count > 0)
                {
                    content = TaskContentService.GetEntity(appurllist[0].ID);
                }
                else
                {
                    // Fallback when the user has no entry in this flow. If this also finds
                    // nothing, the original content is kept.
                    appurllist = taskservice.GetEntityList(new Criteria().SetFilter(Filter.Equal("FlowID", task.FlowID) & Filter.Equal("MessageKind", VALRELIO.Workflow.Tasks.Entities.MessageKind.Task) & Filter.IsNotNull("ExecutorFullID")).AddSortsDesc("ID"));

                    if (appurllist.Count > 0)
                    {
                        content = TaskContentService.GetEntity(appurllist[0].ID);
                    }
                }
            }

            //如果为空则从前面的环节中获取
            if (string.IsNullOrEmpty(content.URLTemplate))
            {
                //从流程的每个环节的URLtemp字段中采集。
                IList<VALRELIO.Workflow.Tasks.Entities.Task> tasklist = taskservice.GetEntityList(new Criteria().SetFilter(Filter.Equal("FlowID", task.FlowID) & Filter.Equal("MessageKind", VALRELIO.Workflow.Tasks.Entities.MessageKind.Task)).AddSortsDesc("ID"));
                // Walks the flow's task entries from newest to oldest and takes the first template
                // that is non-empty and does not contain "<ROOT></ROOT>" in any letter case. If no
                // step qualifies, the template becomes an empty string.
                string urlTemplate = "";
                for (int i = 0; i < tasklist.Count; i++)
                {
                    VALRELIO.Workflow.Tasks.Entities.TaskContent stepContent = TaskContentService.GetEntity(tasklist[i].ID);
                    if (!string.IsNullOrEmpty(stepContent.URLTemplate) && stepContent.URLTemplate.ToUpper().IndexOf("<ROOT></ROOT>") == -1)
                    {
                        urlTemplate = stepContent.URLTemplate;
                        break;
                    }
                }

                // Changes only the in-memory object being returned; nothing is saved back to the
                // task content.
                content.URLTemplate = urlTemplate;
            }

            // task.Type.Value is read without a check, so the task's type must be set.
            return new TaskURL()
            {
                type = task.Type.Value,
                url = content.URL,
                urlTemplate = content.URLTemplate,
                trigger = content.Trigger
            };
        }
        /// <summary>
        /// 获取留言模板
        /// </summary>
        [UIAction]
        public VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.AnnotateTemplate GetAnnotateTemplate(int iTaskID)
        {
            ITaskContentService TaskContentService = ServiceFactory.GetService<ITaskContentService>();
            // Looks up the content by the task ID, which is the same key the task service uses.
            TaskContent content = TaskContentService.GetEntity(iTaskID);
            if (content == null)
            {
                throw new VALRELIOBizException(null, "任务已被删除，不能进行操作。");
            }


            // Returns the stored template content of this task's own entry, with no fallback to
            // other steps as GetTaskURL has.
            return new VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.AnnotateTemplate()
            {
                template = content.URLTemplateContent
            };
        }


        /// <summary>
        /// 获取消息的留言
        /// </summary>
        [UIAction]
        public VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.Annotate GetAnnotate(int iTaskID)
        {
            ITaskContentService TaskContentService = ServiceFactory.GetService<ITaskContentService>();
            TaskContent content = TaskContentService.GetEntity(iTaskID);

            if (content == null)
            {
                throw new VALRELIOBizException(null, "任务已被删除，不能进行操作。");
            }

            VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.Annotate result = new VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.Annotate();
            result.success = true;
            // Null remark and null result are both normalized to "", so callers always get
            // strings.
            result.remark = string.IsNullOrEmpty(content.Remark) ? "" : content.Remark;


            ITaskService taskservice = ServiceFactory.GetService<ITaskService>();
            // The result comes from the task entity while the remark comes from the content
            // entity; the two are stored separately.
            Task task = taskservice.GetEntity(iTaskID);

            result.result = string.IsNullOrEmpty(task.Result) ? "" : task.Result;

            return result;
        }


        /// <summary>
        /// 设置消息的留言
        /// </summary>
        [UIAction]
        public void SetAnnotate(int iTaskID, string sResult, string sRemark)
        {
            // Writes the annotation to both records, task first and content second, each with its
            // own length limit.
            ITaskService taskservice = ServiceFactory.GetService<ITaskService>();
            Task task = taskservice.GetEntity(iTaskID);
            if (task == null)
            {
                throw new VALRELIOBizException(null, "任务已被删除，不能进行操作。");
            }
            task.Result = sResult;
            // The task remark is cut to 32 characters and the content remark to 127. For example,
            // a 200-character remark is stored as 32 characters on the task and 127 on the
            // content. A null remark is stored as null in both places, and sResult is stored
            // untruncated.
            task.Remark = sRemark != null && sRemark.Length > 32 ? sRemark.Substring(0, 32) : sRemark;
            taskservice.UpdateEntity(task);

            ITaskContentService TaskContentService = ServiceFactory.GetService<ITaskContentService>();
            TaskContent content = TaskContentService.GetEntity(iTaskID);
            content.Remark = sRemark != null && sRemark.Length > 127 ? sRemark.Substring(0, 127) : sRemark;
            TaskContentService.UpdateEntity(content);
        }
        #endregion



        #region 公共

        /// <summary>
        /// 获取当前用户的记录，是否可以处理
        /// </summary>
        [UIAction]
        public int GetOperCode(long iTaskID)
        {
            // Loads the row through the TaskMessageQuery query entity so that getOperCode sees the
            // same fields it gets for list rows.
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(TaskMessageQuery));
            TaskMessageQuery task = (TaskMessageQuery)service.GetEntity(iTaskID);
            if (task == null)
            {
                throw new VALRELIOBizException(null, "任务已被删除，不能进行操作。");
            }

            return getOperCode(task);
        }



        /// <summary>
        /// 获取消息和任务列表
        /// </summary>
        [UIAction]
        public IWebUIPager GetTaskList(QueryPlan queryPlan)
        {
            // SetQueryFilter must run before the query, because it turns Limit filters into
            // parameterized SQL and removes properties that are not task properties. Each returned
            // row then gets its permission bits written into OperCode.
            SetQueryFilter(queryPlan);
            IWebUIPager pagelist = base.QueryByCriteria(queryPlan);
            for (int i = 0; i < pagelist.Entities.Count; i++)
            {
                TaskMessageQuery opertask = (TaskMessageQuery)pagelist.Entities[i];
                opertask.OperCode = getOperCode(opertask);
            }

            return pagelist;
        }

        /// <summary>
        /// 获取消息和任务列表的数目
        /// </summary>
        [UIAction]
        public int GetTaskListCount(QueryPlan queryPlan)
        {
            SetQueryFilter(queryPlan);
            // The plan is reset to the first page with size one and pinned to the TaskMessageQuery
            // entity before criteria are built; the service's count for those criteria is
            // returned.
            queryPlan.Index = 0;
            queryPlan.Size = 1;
            queryPlan.QueryEntity = "VALRELIO.Workflow.TaskMessage.TaskMessageQuery";

            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(TaskMessageQuery));
            return service.GetEntityListCount(new CriteriaBuilder(queryPlan).ToCriteria());
        }


        /// <summary>
        /// 获取配置设置
        /// </summary>
        [UIAction]
        public string GetTaskConterConfig(string sConfigID, string Lang)
        {
            // Loads the configuration row by code; the returned column is chosen by language
            // suffix, so Lang "EN" reads F_CONFIG_DATA_EN. A missing code returns "".
            string strsql = string.Format("SELECT * FROM T_WF_TASK_CENTER WHERE F_CODE='{0}'", EscapeSqlValue(sConfigID));
            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", strsql);
            if (ds.Tables[0].Rows.Count > 0)
            { return ds.Tables[0].Rows[0]["F_CONFIG_DATA_" + Lang].ToString(); }
            return "";
        }
        #endregion




        #region --专用方法--

        /// <summary>
        /// Builds a new dictionary on every read, mapping the alias "Task" to the task entity name.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, string> DataItems
        {
            get
            {
                Dictionary<string, string> items = new Dictionary<string, string>();
                items.Add("Task", "VALRELIO.Workflow.Tasks.Task");
                return items;
            }
        }


        /// <summary>
        /// 查询预处理，参数规范化处理
        /// </summary>
        private void SetQueryFilter(QueryPlan queryPlan)
        {
            // The entity metadata for tasks and urgers provides the property names and columns
            // allowed in filter expressions.
            IMetadataEngine en = MetadataHelper.GetEngine();

            IPersistentEntityInfo entityInfo = en.TryGetObject<IPersistentEntityInfo>("VALRELIO.Workflow.Tasks.Task");
            IPersistentEntityInfo entityInfoUrger = en.TryGetObject<IPersistentEntityInfo>("VALRELIO.Workflow.Tasks.Urger");

            if (queryPlan.Filters != null)
            {
                //替换@符号
                foreach (VALRELIO.Runtime.WebUI.Query.QueryFilter filter in queryPlan.Filters)
                {
                    // Only Limit filters carry raw condition text; other filter types are left as
                    // they are.
                    if (filter.Op == OpType.Limit)
                    {
                        //转换大小于符号
                        filter.Value = filter.Value.Replace("@LT@", "<").Replace("@GT@", ">");

                        //转换任务字段
                        filter.Value = GetColumnFromProperty(filter.Value, entityInfo);
                        filter.Value = filter.Value.Replace("@Task@", "T_WF_TASK");

                        //转换催办字段
                        filter.Value = GetColumnFromProperty(filter.Value, entityInfoUrger);
                        filter.Value = filter.Value.Replace("@Urger@", "T_WF_URGER");

                        //字符串作为参数，其余只能是任务和催办的字段、表名、运算符和关键字
                        filter.Values = new List<string>();
                        // The values list is reset, and GetLimitSql fills it with the string
                        // literals while turning them into {n} placeholders; any text it does not
                        // recognize throws.
                        filter.Value = GetLimitSql(filter.Value, filter.Values, entityInfo, entityInfoUrger);
                    }
                }
            }

            //属性切换成表名
            if (queryPlan.Properties != null)
            {
                // Collects the task entity's property names so that requested columns can be
                // checked against them.
                List<string> propertyNames = new List<string>();
                foreach (PersistentPropertyInfo info in entityInfo.Properties)
                {
                    propertyNames.Add(info.Name);
                }

                for (int i = 0; i < queryPlan.Properties.Count; i++)
                {
                    // Removes properties reached through a relation path or not defined on the
                    // task entity. The i-- keeps the index on the element that moved into the
                    // removed slot.
                    if (!string.IsNullOrEmpty(queryPlan.Properties[i].RelationPath) || !propertyNames.Contains(queryPlan.Properties[i].Name))
                    {
                        queryPlan.Properties.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        private string GetColumnFromProperty(string condition, IPersistentEntityInfo entityInfo)
        {
            foreach (PersistentPropertyInfo info in entityInfo.Properties)
            {
                condition = condition.Replace("@" + info.Name + "@", info.ColumnName);
            }
            return condition;
        }

        /// <summary>
        /// \G pins each match to the position passed to Match, so tokens must follow one another
        /// with no gaps. Alternatives: whitespace, single-quoted strings with '' escapes, integers
        /// or decimals, ASCII identifiers, two-character comparison operators (listed before the
        /// single characters so "&lt;&gt;" is not split), and = &lt; &gt; ( ) ,.
        /// </summary>
        private static readonly Regex LimitToken = new Regex(@"\G(?:\s+|'(?:[^']|'')*'|\d+(?:\.\d+)?|[A-Za-z_][A-Za-z0-9_]*|<>|!=|<=|>=|[=<>(),])");
        /// <summary>
        /// Keywords and table names allowed as identifiers, compared after ToUpper; every other
        /// identifier must be a column name.
        /// </summary>
        private static readonly string[] LimitWords = { "T_WF_TASK", "T_WF_URGER", "AND", "OR", "NOT", "IN", "IS", "NULL", "LIKE", "BETWEEN", "EXISTS", "SELECT", "DISTINCT", "FROM", "WHERE" };

        /// <summary>
        /// Rebuilds the condition one token at a time, keeping keywords, columns, numbers and
        /// operators inline and replacing each string literal with an indexed placeholder. For
        /// example, "F_STATUS = 'it''s'" becomes "F_STATUS = {0}" with values ["it's"]. An empty
        /// condition returns "".
        /// </summary>
        private static string GetLimitSql(string condition, List<string> values, params IPersistentEntityInfo[] entityInfos)
        {
            StringBuilder sql = new StringBuilder();
            for (int at = 0; at < condition.Length; )
            {
                Match token = LimitToken.Match(condition, at);
                string text = token.Value;
                // The !token.Success test comes first, so text[0] is never read on a failed match,
                // whose Value is empty. Column names are compared ignoring case across all
                // entities passed in.
                if (!token.Success || (char.IsLetter(text[0]) || text[0] == '_') && !LimitWords.Contains(text.ToUpper())
                    && !entityInfos.Any(info => info.Properties.Any(p => string.Equals(p.ColumnName, text, StringComparison.OrdinalIgnoreCase))))
                {
                    // The message means "invalid query condition" and quotes the rest of the text
                    // from the first position that failed.
                    throw new VALRELIOBizException(null, "查询条件无效：" + condition.Substring(at));
                }
                if (text[0] == '\'')
                {
                    // Strips the outer quotes and turns doubled quotes back into single quotes
                    // before storing the raw value.
                    values.Add(text.Substring(1, text.Length - 2).Replace("''", "'"));
                    text = "{" + (values.Count - 1) + "}";
                }
                sql.Append(text);
                at += token.Length;
            }
            return sql.ToString();
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, for
            // example O'Brien becomes O''Brien; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }


        #region 获取同一个流程的任务个数

        /// <summary>
        /// 获取同一个流程的任务个数
        /// </summary>
        [UIAction]
        public int GetBroadTaskCount(int iTaskID)
        {
            // Counts Message-kind rows that share a flow with the given task. If the task does not
            // exist, the subquery yields NULL, nothing matches, and the count is 0; COUNT always
            // returns one row, so Rows[0] exists.
            string strsql = string.Format("SELECT Count(1) AS F_COUNT FROM T_WF_TASK WHERE F_FLOW_ID=(SELECT F_FLOW_ID FROM T_WF_TASK WHERE F_ID={0}) AND F_MESSAGE_KIND='Message'", iTaskID);
            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", strsql);
            return int.Parse(ds.Tables[0].Rows[0]["F_COUNT"].ToString());
        }
        #endregion


        #region 判断是否正在运行中

        /// <summary>
        /// 判断是否正在运行中
        /// </summary>
        [UIAction]
        public bool TaskIsRunning(int iTaskID)
        {
            // Returns true only if the task row exists with status Running.
            string strsql = string.Format("SELECT Count(1) AS F_COUNT FROM T_WF_TASK WHERE F_ID={0} AND F_STATUS='Running'", iTaskID);
            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", strsql);
            return int.Parse(ds.Tables[0].Rows[0]["F_COUNT"].ToString()) > 0;
        }
        #endregion

        #endregion


        #region---------------SQL查询需要---------

        /// <summary>
        /// 获取任务详细内容(SQL)
        /// </summary>
        /// <param name="taskID"></param>
        [UIAction]
        public TaskPortalQuery GetTaskMessageForGXT_SQL(string taskID)
        {
            // A missing task yields an empty TaskPortalQuery rather than null.
            TaskPortalQuery result = new TaskPortalQuery();
            StringBuilder sbQuery = new StringBuilder();
            getSelectSQL(sbQuery, 0);
            // Appended after getSelectSQL's "WHERE (1=1)", so the ID condition is joined with And;
            // the ID is compared as a quoted string.
            sbQuery.AppendFormat(" And  F_ID='{0}'", EscapeSqlValue(taskID));


            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sbQuery.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    result = ReadRowData(ds.Tables[0].Rows[0]);
                }
            }


            return result;
        }

        [UIAction]
        public string GetTaskListCountForGXT_SQL(string sTaskType, string sUserData, string sCollAppModuleSign)
        {
            // Returns an XML fragment rather than an object, with the count and an optional echoed
            // module sign as attributes of CountInfo.
            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><result><CountInfo  ");
            int iCount = 0;
            StringBuilder sbQuery = new StringBuilder();
            getSelectSQL(sbQuery, 0);
            sbQuery.Append(" And ");
            // getQuerySQL appends the condition for the list type and rejects requests for another
            // user's data before any query runs.
            getQuerySQL(sTaskType, sUserData, sbQuery);
            sbQuery.Append(" Order By F_START_TIME  Desc");

            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sbQuery.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                // The count is the number of rows returned by the full list query, not a SQL
                // COUNT.
                iCount = ds.Tables[0].Rows.Count;
            }
            result.AppendFormat("Count=\"{0}\" ", iCount);
            if (!string.IsNullOrEmpty(sCollAppModuleSign))
            {
                // Double quotes become spaces, and SecurityElement.Escape then escapes the
                // remaining XML characters, so the value stays inside its attribute; for example
                // the output looks like CountInfo Count="3" CollAppModuleSign="x" errorMessage="".
                sCollAppModuleSign = sCollAppModuleSign.Replace('"', ' ');
                result.AppendFormat("CollAppModuleSign=\"{0}\" ", System.Security.SecurityElement.Escape(sCollAppModuleSign.Trim()));
            }
            result.Append(" errorMessage=\"\" /></result>");


            return result.ToString();
        }

        //获取任务列表
        [UIAction]
        public TaskPortalQuery[] GetTaskListForPortal_SQL(string sTaskType, string sUserData, int topCount)
        {
            List<TaskPortalQuery> result = new List<TaskPortalQuery>();

            StringBuilder sbQuery = new StringBuilder();
            getSelectSQL(sbQuery, 0);
            sbQuery.Append(" And ");
            getQuerySQL(sTaskType, sUserData, sbQuery);
            // A positive topCount appends LIMIT to cap the rows; 0 or less returns every match.
            // getSelectSQL is given 0, so no TOP clause is emitted.
            sbQuery.Append(" Order By F_START_TIME  Desc" + (topCount > 0 ? " LIMIT " + topCount : ""));

            DataSet ds = GSqlDataAccess.SelectDataSet("valrelio_workflow", sbQuery.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    result.Add(ReadRowData(row));
                }
            }

            return result.ToArray();
        }

        //Query语句
        private void getQuerySQL(string sTaskType, string sUserData, StringBuilder query)
        {
            string orgfilter = "";
            string userdata = "";

            // An explicit user string is accepted only if it equals the current user's UserData;
            // otherwise the session values are used.
            if (!string.IsNullOrEmpty(sUserData))
            {
                userdata = sUserData;
                if (sUserData != new VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.UserInfo().UserData)
                    throw new VALRELIOBizException(null, "不能查看其他用户的任务。");
            }
            else
            {
                VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result.UserInfo.GetWorkFlowSession(ref userdata, ref orgfilter);
            }
            // Escaped once here, because every case below places it inside quotes.
            userdata = EscapeSqlValue(userdata);

            switch (sTaskType)
            {
                //待办
                case "todo":
                    query.AppendFormat("( F_STATUS='Running'  And F_MESSAGE_KIND='Task' And F_EXECUTOR_ID='{0}' )", userdata);
                    break;
                //待阅
                case "toread":
                    query.AppendFormat("( F_STATUS='Running'  And F_MESSAGE_KIND='Message' And ( F_KIND='Task' Or F_KIND='Executor' ) And F_EXECUTOR_ID='{0}' )", userdata);
                    break;
                //已办
                case "processed":
                    query.AppendFormat("( F_STATUS<>'Running' And F_MESSAGE_KIND='Task' And F_TERMINATOR_ID='{0}' )", userdata);
                    break;
                //已阅
                case "haveread":
                    query.AppendFormat("( F_STATUS<>'Running' And F_MESSAGE_KIND='Message' And F_TERMINATOR_ID='{0}' And ( F_KIND='Task' Or F_KIND='Executor' ) )", userdata);
                    break;
                //待办待阅，消息
                case "todoandread":
                    query.AppendFormat("( F_STATUS='Running' And F_EXECUTOR_ID='{0}' And ( F_KIND='Task' Or F_KIND='Executor'Or  F_KIND='Message' ) )", userdata);
                    break;
                //已办已阅
                case "proceandhaveread":
                    query.AppendFormat("( F_STATUS <>'Running' And F_TERMINATOR_ID='{0}' )", userdata);
                    break;
                default:
                    query.AppendFormat("( F_STATUS='Running' And F_MESSAGE_KIND='Task' And F_EXECUTOR_ID='{0}' )", userdata);
                    break;
            }
        }

        //Select语句
        private void getSelectSQL(StringBuilder query, int topCount)
        {
            // Callers must call this first. Columns are aliased C_*, which are the names
            // ReadRowData reads, and the statement ends in WHERE (1=1) so callers can always
            // append " And ...".
            query.Append("SELECT ");
            if (topCount > 0)
            {
                // Emits TOP only for a positive topCount.
                query.AppendFormat(" Top {0} ", topCount);
            }
            query.Append("(Task.F_ID) AS C_ID,");
            query.Append("(Task.F_NAME) AS C_Name,");
            query.Append("(Task.F_CONTENT) AS C_Content,");
            query.Append("(Task.F_TYPE) AS C_Type,");
            query.Append("(Task.F_CREATE_TIME) AS C_CreateTime,");
            query.Append("(Task.F_CREATOR_FID) AS C_CreatorFullID,");
            query.Append(" (Task.F_CREATOR_NAME) AS C_CreatorName,");
            query.Append("(Task.F_EXECUTOR_FID) AS C_ExecutorFullID,");
            query.Append(" (Task.F_EXECUTOR_NAME) AS C_ExecutorName,");
            query.Append(" (Task.F_HOTKEY) AS C_HotKey,");
            query.Append("(Task.F_RESULT) AS C_Result,");
            query.Append("(Task.F_REMARK) AS C_Remark,");
            query.Append("(Task.F_STATUS) AS C_Status,");
            query.Append("(Task.F_LIMIT_TIME) AS C_LimitTime,");
            query.Append("(Task.F_START_TIME) AS C_StarTime   ");
            query.Append("FROM  T_WF_TASK  Task     ");


            query.Append(" WHERE  (1=1) ");
        }

        //给实体赋值
        private TaskPortalQuery ReadRowData(DataRow row)
        {
            // Column names must match the C_* aliases from getSelectSQL, or the DataRow indexer
            // throws. Database NULLs come back as DBNull, not null, so each null check passes and
            // DBNull.ToString() gives "".
            TaskPortalQuery info = new TaskPortalQuery();
            DateTime time = DateTime.Now;
            long id = 0;

            if (row["C_ID"] != null)
            {
                // An unparsable or NULL ID leaves 0, because TryParse sets its out value to 0 on
                // failure.
                long.TryParse(row["C_ID"].ToString(), out id);
                info.ID = id;
            }
            if (row["C_Content"] != null)
            {
                info.Content = row["C_Content"].ToString();
            }
            if (row["C_StarTime"] != null)
            {
                // On failure TryParse sets time to DateTime.MinValue, so a NULL start time gives
                // MinValue rather than the current time.
                DateTime.TryParse(row["C_StarTime"].ToString(), out time);
                info.StarTime = time;
            }

            if (row["C_Name"] != null)
            {
                info.Name = row["C_Name"].ToString();
            }

            if (row["C_ExecutorName"] != null)
            {
                info.ExecutorName = row["C_ExecutorName"].ToString();
            }
            if (row["C_HotKey"] != null)
            {
                info.HotKey = row["C_HotKey"].ToString();
            }
            if (row["C_Remark"] != null)
            {
                info.Remark = row["C_Remark"].ToString();
            }
            if (row["C_Result"] != null)
            {
                info.Result = row["C_Result"].ToString();
            }

            if (row["C_CreatorName"] != null)
            {
                info.CreatorName = row["C_CreatorName"].ToString();
            }
            if (row["C_ExecutorFullID"] != null)
            {
                info.ExecutorFullID = row["C_ExecutorFullID"].ToString();
            }

            if (row["C_LimitTime"] != null)
            {
                time = DateTime.Now;
                // As with the start time, a NULL or unparsable limit time gives DateTime.MinValue,
                // because TryParse overwrites the DateTime.Now set just above.
                DateTime.TryParse(row["C_LimitTime"].ToString(), out time);
                info.LimitTime = time;
            }

            if (row["C_Status"] != null)
            {
                // Status and type text are turned into their typed values by the entity types' own
                // Parser methods.
                info.Status = VALRELIO.Workflow.Tasks.Entities.TaskStatus.Parser(row["C_Status"].ToString());
            }

            if (row["C_Type"] != null)
            {
                info.Type = VALRELIO.Workflow.Tasks.Entities.TaskType.Parser(row["C_Type"].ToString());
            }

            return info;
        }
        #endregion
    }
}
