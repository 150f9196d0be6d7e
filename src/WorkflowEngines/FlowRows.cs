/*
 * Keeps a workflow instance as rows of one task table. A flow row stands for the instance, and its
 * task rows each carry one executor's work on one activity. Every task row has a content row with
 * the same ID. Actor resolves people from slash-separated FullIDs through the organisation
 * directory and stamps them onto rows as creator, sponsor, executor or terminator. A step normally
 * runs in this order: load a runnable task, close it, cancel its siblings, then dispatch the next
 * activities. Dispatch writes a row per executor and finishes the flow once an end event is
 * reached and nothing remains open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Services.Organization;
using VALRELIO.Services.Organization.Entities;
using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;
using TaskRow = VALRELIO.Workflow.Tasks.Entities.Task;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 组织中的人员：执行者、创建者、终止者、催办者。
    /// </summary>
    internal class Actor
    {
        /// <summary>
        /// Slash-separated path through the organisation tree; its last segment is the person's ID.
        /// </summary>
        public string FullID;
        public string ID;
        public string Name;
        public string FullName;
        public string DeptName;

        /// <summary>
        /// 当前登录用户。
        /// </summary>
        public static Actor Current()
        {
            // When the login has no FullID, the actor carries only the user ID, used as both ID
            // and Name. FullID, FullName and DeptName stay null.
            string fullID = OrgUtils.GetUserFID();
            return fullID == null ? new Actor() { ID = OrgUtils.GetUserID(), Name = OrgUtils.GetUserID() } : Of(fullID);
        }

        /// <summary>
        /// 按FullID找人员；ID为FullID的最后一段。
        /// </summary>
        public static Actor Of(string fullID)
        {
            // Null or empty input gives an actor with every field null. Rows stamped from it get
            // null person fields.
            if (string.IsNullOrEmpty(fullID))
                return new Actor();
            // "root/sales/u01" gives ID "u01". A value with no slash gives LastIndexOf -1, so the
            // whole string becomes the ID.
            Actor actor = new Actor() { FullID = fullID, ID = fullID.Substring(fullID.LastIndexOf('/') + 1) };
            OrgNode node = OrgDirectory.Select("F_FULL_ID = @p0", fullID).FirstOrDefault();
            // Not found in the directory: Name falls back to the ID, and FullName and DeptName
            // stay null.
            actor.Name = node == null ? actor.ID : node.Name;
            if (node != null)
            {
                actor.FullName = node.FullName;
                // The department is the node's direct parent, looked up by its F_ID; a root-level
                // person has no DeptName.
                OrgNode dept = node.ParentID == null ? null : OrgDirectory.Select("F_ID = @p0", node.ParentID).FirstOrDefault();
                actor.DeptName = dept == null ? null : dept.Name;
            }
            return actor;
        }
    }

    /// <summary>
    /// 流程实例在 T_WF_TASK 中的行：流程行和任务行，都经由任务的实体服务读写。
    /// </summary>
    internal static class FlowRows
    {
        /// <summary>
        /// 可处理的任务状态。
        /// </summary>
        public static readonly TaskStatus[] Active = new TaskStatus[] { TaskStatus.Running, TaskStatus.Waited };

        /// <summary>
        /// 未结束的任务状态（含暂停）。
        /// </summary>
        public static readonly TaskStatus[] Open = new TaskStatus[] { TaskStatus.Running, TaskStatus.Waited, TaskStatus.Paused };

        /// <summary>
        /// Resolved from ServiceFactory on every access rather than cached.
        /// </summary>
        public static ITaskService Tasks
        {
            get { return ServiceFactory.GetService<ITaskService>(); }
        }

        /// <summary>
        /// 按ID取一行；没有时报“找不到指定的任务”。
        /// </summary>
        public static TaskRow Load(string id)
        {
            long key;
            // A non-numeric id counts as not found, so callers see NOT_FOUND_TASK instead of a
            // parse error.
            TaskRow row = long.TryParse(id, out key) ? Tasks.GetEntity(key) : null;
            if (row == null)
                throw new VALRELIOWorkflowBizException(BizErrorCode.NOT_FOUND_TASK, id);
            return row;
        }

        /// <summary>
        /// 取可处理（运行或超时提醒过）的任务行。
        /// </summary>
        public static TaskRow LoadActive(string id)
        {
            TaskRow row = Load(id);
            // Flow rows, and task rows in any status other than Running or Waited, are refused;
            // the current status goes into the error.
            if (row.Kind != TaskKind.Task || !Active.Contains(row.Status))
                throw new VALRELIOWorkflowBizException(EngineErrorCode.TASK_NOT_RUNNING, id, row.Status);
            return row;
        }

        public static TaskRow Flow(TaskRow row)
        {
            // A flow row is its own flow. A task row loads the row named by its FlowID, and that
            // load throws NOT_FOUND_TASK if the row is gone.
            return row.Kind == TaskKind.Flow ? row : Load(row.FlowID.ToString());
        }

        /// <summary>
        /// 流程实例的任务行（可按状态）；知会（消息）行不算。
        /// </summary>
        public static IList<TaskRow> TasksOf(TaskRow flow, params TaskStatus[] statuses)
        {
            // Limited to task rows of this flow whose message kind is Task, which leaves out the
            // flow row itself and notification rows.
            Filter filter = Filter.Equal(TaskRow.P_FlowID, flow.ID) & Filter.Equal(TaskRow.P_Kind, TaskKind.Task) & Filter.Equal(TaskRow.P_MessageKind, MessageKind.Task);
            Filter status = null;
            // The statuses are ORed together, so Active becomes Status = Running or Status =
            // Waited.
            foreach (TaskStatus s in statuses)
                status = status | Filter.Equal(TaskRow.P_Status, s);
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter & status);
            criteria.AddSortsAsc(TaskRow.P_ID);
            return Tasks.GetEntityList(criteria);
        }

        /// <summary>
        /// 流程版本：给出版本号时取该版本，否则取已发布的版本。
        /// </summary>
        public static ProcessVersion Version(string processCode, int version)
        {
            IQueryEntityService service = ServiceFactory.GetService(typeof(ProcessVersion)) as IQueryEntityService;
            Filter filter = Filter.Equal("ProcessCode", processCode);
            // A positive version selects that exact number; zero or less selects deployed
            // versions.
            filter = filter & (version > 0 ? Filter.Equal("ProcessVer", version) : Filter.Equal("Status", ProcessVersionStatus.Deployed));
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            // Sorted by version descending, so list[0] is the highest match; with versions 2 and 3
            // both deployed, 3 is used.
            criteria.AddSortsDesc("ProcessVer");
            System.Collections.IList list = service.GetEntityList(criteria);
            // 已停用的流程没有可发起的已发布版本
            Process process = version > 0 ? null : Process(processCode);
            if (list.Count == 0 || (process != null && process.Status == ProcessStatus.Disabled))
                throw new VALRELIOWorkflowBizException(BizErrorCode.NOT_FOUND_PROCESS, processCode, version);
            return (ProcessVersion)list[0];
        }

        public static Process Process(string processCode)
        {
            IQueryEntityService service = ServiceFactory.GetService(typeof(Process)) as IQueryEntityService;
            Criteria criteria = new Criteria();
            criteria.SetFilter(Filter.Equal("ProcessCode", processCode));
            System.Collections.IList list = service.GetEntityList(criteria);
            // First process with the code, or null when there is none.
            return list.Count == 0 ? null : (Process)list[0];
        }

        /// <summary>
        /// 流程实例当前所用版本的定义。
        /// </summary>
        public static ProcessDefine Define(TaskRow flow)
        {
            // Loads the version stored on the flow row. NewFlow stores the concrete ProcessVer, so
            // as long as that is positive, a running instance keeps its definition after a newer
            // version is deployed.
            return ProcessDefine.Parse(flow.ProcessCode, Version(flow.ProcessCode, flow.ProcessVersion).Define);
        }

        /// <summary>
        /// 新建流程行（FlowID 为自身ID）及其内容行。
        /// </summary>
        public static TaskRow NewFlow(ProcessVersion version, string name, string data, Actor creator)
        {
            // Module code and names come from the process when it exists; otherwise they stay
            // unset on the flow and on every task later copied from it.
            Process process = Process(version.ProcessCode);
            DateTime now = DateTime.Now;
            TaskRow flow = new TaskRow();
            flow.Type = TaskType.Process;
            flow.Kind = TaskKind.Flow;
            flow.MessageKind = MessageKind.Task;
            flow.Status = TaskStatus.Running;
            flow.ProcessCode = version.ProcessCode;
            flow.ProcessVersion = version.ProcessVer;
            flow.ProcessName = version.ProcessName.Value;
            // An empty name falls back to the process name.
            flow.Name = string.IsNullOrEmpty(name) ? flow.ProcessName : name;
            flow.Data1 = data;
            if (process != null)
            {
                flow.Key1 = process.ModuleFullCode;
                flow.ModuleFullCode = process.ModuleFullCode;
                flow.ModuleFullName = process.ModuleFullName;
            }
            flow.CreateTime = now;
            flow.StarTime = now;
            flow.SponsoTime = now;
            flow.CreatorFullID = creator.FullID;
            flow.CreatorID = creator.ID;
            flow.CreatorName = creator.Name;
            flow.CreatorFullName = creator.FullName;
            flow.CreatorDeptName = creator.DeptName;
            flow.SponsorFullID = creator.FullID;
            flow.SponsorID = creator.ID;
            flow.SponsorName = creator.Name;
            flow.SponsorFullName = creator.FullName;
            flow.SponsorDeptName = creator.DeptName;
            // The insert assigns the ID. FlowID can only then be set to it, which is why a second
            // write follows. TasksOf finds this instance's tasks through FlowID.
            Tasks.InsertEntity(flow);
            flow.FlowID = flow.ID;
            Tasks.UpdateEntity(flow);
            // The content row shares the flow row's ID and holds its name.
            ServiceFactory.GetService<ITaskContentService>().InsertEntity(new TaskContent() { ID = flow.ID, FlowID = flow.ID, Content = flow.Name });
            return flow;
        }

        /// <summary>
        /// 新建运行中的任务行及其内容行：活动、执行者、创建者（当前用户）和时间，流程的信息从流程行取，页面从定义中的活动取。
        /// </summary>
        public static TaskRow NewTask(TaskRow flow, ProcessDefine define, long parentID, TaskActivity activity, string executorFullID, Actor creator)
        {
            Actor executor = Actor.Of(executorFullID);
            DateTime now = DateTime.Now;
            TaskRow task = new TaskRow();
            task.FlowID = flow.ID;
            // ParentID and PrevID both point at the row the task came from. CancelSiblings groups
            // by ParentID.
            task.ParentID = parentID;
            task.PrevID = parentID;
            task.Type = TaskType.Task;
            task.Kind = TaskKind.Task;
            task.MessageKind = MessageKind.Task;
            task.Status = TaskStatus.Running;
            // The task keeps the instance name as its Name, while Content and the Unit fields
            // describe the activity.
            task.Name = flow.Name;
            task.Content = activity.Name;
            task.ProcessCode = flow.ProcessCode;
            task.ProcessVersion = flow.ProcessVersion;
            task.ProcessName = flow.ProcessName;
            // UnitCode holds the activity ID from the definition. CancelSiblings and Activities
            // group tasks by it.
            task.UnitCode = activity.ID;
            task.UnitName = activity.Name;
            task.UnitType = activity.Type;
            task.Key1 = flow.Key1;
            task.Data1 = flow.Data1;
            task.ModuleFullCode = flow.ModuleFullCode;
            task.ModuleFullName = flow.ModuleFullName;
            // The sponsor is the flow's creator and time, whereas the creator fields record
            // whoever dispatched this task.
            task.SponsoTime = flow.CreateTime;
            task.SponsorFullID = flow.CreatorFullID;
            task.SponsorID = flow.CreatorID;
            task.SponsorName = flow.CreatorName;
            task.SponsorFullName = flow.CreatorFullName;
            task.SponsorDeptName = flow.CreatorDeptName;
            task.CreateTime = now;
            task.StarTime = now;
            task.CreatorFullID = creator.FullID;
            task.CreatorID = creator.ID;
            task.CreatorName = creator.Name;
            task.CreatorFullName = creator.FullName;
            task.CreatorDeptName = creator.DeptName;
            task.ExecutorFullID = executor.FullID;
            task.ExecutorID = executor.ID;
            task.ExecutorName = executor.Name;
            task.ExecutorFullName = executor.FullName;
            task.ExecutorDeptName = executor.DeptName;
            Tasks.InsertEntity(task);

            // Keyed by the task ID so Close can find it with GetEntity(task.ID).
            TaskContent content = new TaskContent();
            content.ID = task.ID;
            content.FlowID = flow.ID;
            content.Content = activity.Name;
            // The definition adds the activity's own details from its node to the content row
            // before insert.
            define.FillContent(activity.ID, content);
            ServiceFactory.GetService<ITaskContentService>().InsertEntity(content);
            return task;
        }

        /// <summary>
        /// 结束任务行：状态、结果、意见、结束时间，以及终止者（给出时）。
        /// </summary>
        public static void Close(TaskRow task, TaskStatus status, string remark, string result, Actor terminator)
        {
            task.Status = status;
            task.EndTime = DateTime.Now;
            // A null result or remark leaves the stored value alone, and a null terminator leaves
            // the terminator fields untouched.
            if (result != null)
                task.Result = result;
            if (remark != null)
                task.Remark = remark;
            if (terminator != null)
            {
                task.TerminatorFullID = terminator.FullID;
                task.TerminatorID = terminator.ID;
                task.TerminatorName = terminator.Name;
                task.TerminatorFullName = terminator.FullName;
                task.TerminatorDeptName = terminator.DeptName;
            }
            Tasks.UpdateEntity(task);
            // The remark is mirrored onto the content row when one exists; a missing content row
            // is skipped.
            if (remark != null)
            {
                ITaskContentService contents = ServiceFactory.GetService<ITaskContentService>();
                TaskContent content = contents.GetEntity(task.ID);
                if (content != null)
                {
                    content.Remark = remark;
                    contents.UpdateEntity(content);
                }
            }
        }

        /// <summary>
        /// 同一活动、同一来源的其他可处理任务（同一活动的其他执行者）撤消。
        /// </summary>
        public static void CancelSiblings(TaskRow flow, TaskRow task)
        {
            // When executors u1 and u2 both got activity A from parent row 10 and u1 finishes,
            // u2's row is closed as Canceled with no remark, result or terminator.
            foreach (TaskRow other in TasksOf(flow, Active))
                if (other.ID != task.ID && other.ParentID == task.ParentID && other.UnitCode == task.UnitCode)
                    Close(other, TaskStatus.Canceled, null, null, null);
        }

        /// <summary>
        /// 按活动派出任务：人工任务为每个执行者建一行；到达结束事件且实例中不再有未结束的任务时，流程结束。
        /// </summary>
        public static List<TaskRow> Dispatch(TaskRow flow, ProcessDefine define, TaskRow from, IList<TaskActivity> activities, Actor creator)
        {
            // With no next activity, NO_SEQUENCE_FLOW is raised, carrying the source's activity
            // and result.
            if (activities == null || activities.Count == 0)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.NO_SEQUENCE_FLOW, from.UnitCode, from.Result);
            List<TaskRow> created = new List<TaskRow>();
            bool end = false;
            foreach (TaskActivity given in activities)
            {
                // Type and name come from the definition node; the caller supplies only the ID and
                // executors.
                TaskActivity node = define.Node(given.ID);
                // An end event creates no row; it only allows the flow to finish after the loop.
                if (node.Type == ProcessDefine.EndEvent)
                {
                    end = true;
                    continue;
                }
                // Blanks are dropped and duplicates merged: ["u1", "", "u1", null] becomes ["u1"].
                List<string> executors = (given.Executors ?? new List<string>()).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToList();
                if (executors.Count == 0)
                    throw new VALRELIOWorkflowBizException(EngineErrorCode.NO_EXECUTOR, node.ID);
                foreach (string executor in executors)
                    created.Add(NewTask(flow, define, from.ID, node, executor, creator));
            }
            // Open includes Paused and also includes rows created in this call. An end event
            // dispatched alongside a user task therefore does not finish the flow. The source task
            // must already be closed, or it still counts as open.
            if (end && TasksOf(flow, Open).Count == 0)
                SetFlowStatus(flow, TaskStatus.Finished, null, null);
            return created;
        }

        /// <summary>
        /// 置流程行的状态；结束和终止时记结束时间，恢复运行时清除。
        /// </summary>
        public static void SetFlowStatus(TaskRow flow, TaskStatus status, string remark, string result)
        {
            flow.Status = status;
            // Running clears EndTime through Set, which writes null to the column. Paused keeps
            // the existing value, and every other status stamps the current time.
            if (status == TaskStatus.Running)
                flow.Set(TaskRow.P_EndTime, null);
            else if (status != TaskStatus.Paused)
                flow.EndTime = DateTime.Now;
            if (result != null)
                flow.Result = result;
            if (remark != null)
                flow.Remark = remark;
            Tasks.UpdateEntity(flow);
        }

        /// <summary>
        /// 按活动归并任务行：任务控制器中的受影响活动及其执行者。
        /// </summary>
        public static List<TaskActivity> Activities(IEnumerable<TaskRow> tasks)
        {
            // Groups in first-seen order by UnitCode, with executors deduplicated. Rows (A,u1),
            // (A,u2), (B,u1) give A:[u1,u2] and B:[u1].
            List<TaskActivity> result = new List<TaskActivity>();
            foreach (TaskRow task in tasks)
            {
                TaskActivity activity = result.FirstOrDefault(a => a.ID == task.UnitCode);
                if (activity == null)
                {
                    activity = new TaskActivity() { ID = task.UnitCode, Name = task.UnitName, Type = task.UnitType };
                    result.Add(activity);
                }
                if (!activity.Executors.Contains(task.ExecutorFullID))
                    activity.Executors.Add(task.ExecutorFullID);
            }
            return result;
        }

        /// <summary>
        /// 引擎返回的任务。
        /// </summary>
        public static VALRELIO.Workflow.Tasks.Task ToTask(TaskRow row, IEnumerable<TaskRow> children)
        {
            // UserTask is true only for task rows whose activity type is the definition's user
            // task.
            VALRELIO.Workflow.Tasks.Task task = new VALRELIO.Workflow.Tasks.Task()
            {
                ID = row.ID.ToString(),
                FlowID = row.FlowID.ToString(),
                UserTask = row.Kind == TaskKind.Task && row.UnitType == ProcessDefine.UserTask
            };
            // Children are converted with null, so the result is at most one level deep.
            if (children != null)
                foreach (TaskRow child in children)
                    task.Children.Add(ToTask(child, null));
            return task;
        }
    }
}
