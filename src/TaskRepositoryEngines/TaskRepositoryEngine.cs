/*
 * Queries and deletes workflow instances and tasks kept as rows of one task table. Each lookup
 * builds a Filter from row kind, process or entity key, data and sometimes executor. Find then
 * adds an OR of the allowed statuses, sorts by row ID and returns the IDs as strings through
 * ITaskService. Flow lookups list newest first and task lookups oldest first. GetTaskID instead
 * runs SQL directly, and DeleteTask removes rows by flow ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataService;
using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.TaskRepositoryEngines.Const;
using VALRELIO.Workflow.TaskRepositoryEngines.Service;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;
using TaskRow = VALRELIO.Workflow.Tasks.Entities.Task;

namespace VALRELIO.Workflow.TaskRepositoryEngines.Service
{
    /// <summary>
    /// 任务仓库服务：按流程、版本、活动或业务实体和数据查流程实例和任务，删除流程实例。
    /// </summary>
    public interface ITaskRepositoryService
    {
        string[] GetActiveFlowID(string processCode, int processVersion, string data);

        string[] GetActiveFlowID(string entity, string data);

        string[] GetAbortedFlowID(string processCode, int processVersion, string data);

        string[] GetAbortedFlowID(string entity, string data);

        string[] GetActiveTaskID(string processCode, int processVersion, string userID, string data);

        string[] GetActiveTaskID(string userID, string entity, string data);

        string[] GetTaskID(string where);

        void DeleteTask(string flowID, bool deleteRelated);
    }
}

namespace VALRELIO.Workflow.TaskRepositoryEngines.Const
{
    /// <summary>
    /// 任务仓库按状态查询时的状态组。
    /// </summary>
    public static class RepositoryStatus
    {
        /// <summary>
        /// 运行中的流程实例。
        /// </summary>
        public static readonly TaskStatus[] ActiveFlow = new TaskStatus[] { TaskStatus.Running };

        /// <summary>
        /// 已停下（中止或暂停）、可恢复的流程实例。
        /// </summary>
        public static readonly TaskStatus[] AbortedFlow = new TaskStatus[] { TaskStatus.Aborted, TaskStatus.Paused };

        /// <summary>
        /// 可处理的任务。
        /// </summary>
        public static readonly TaskStatus[] ActiveTask = new TaskStatus[] { TaskStatus.Running, TaskStatus.Waited };
    }
}

namespace VALRELIO.Workflow.TaskRepositoryEngines.DataObject { }

namespace VALRELIO.Workflow.TaskRepositoryEngines
{
    /// <summary>
    /// 任务仓库：T_WF_TASK 中流程实例和任务的查询与删除。
    /// </summary>
    public class TaskRepositoryEngine : ITaskRepositoryService
    {
        /// <summary>
        /// 业务实体和数据的流程实例（任何状态），新的在前。
        /// </summary>
        public string[] GetFlowID(string entity, string data)
        {
            // Entity is matched against Key1 and data against Data1. It passes a null status
            // group, so no status value is ORed in.
            return Find(Filter.Equal(TaskRow.P_Kind, TaskKind.Flow) & Filter.Equal(TaskRow.P_Key1, entity) & Filter.Equal(TaskRow.P_Data1, data), null, false);
        }

        public string[] GetActiveFlowID(string processCode, int processVersion, string data)
        {
            // ByProcess drops the version test when processVersion is 0 or less.
            return Find(ByProcess(TaskKind.Flow, processCode, processVersion, data), RepositoryStatus.ActiveFlow, false);
        }

        public string[] GetActiveFlowID(string entity, string data)
        {
            return Find(Filter.Equal(TaskRow.P_Kind, TaskKind.Flow) & Filter.Equal(TaskRow.P_Key1, entity) & Filter.Equal(TaskRow.P_Data1, data), RepositoryStatus.ActiveFlow, false);
        }

        public string[] GetAbortedFlowID(string processCode, int processVersion, string data)
        {
            return Find(ByProcess(TaskKind.Flow, processCode, processVersion, data), RepositoryStatus.AbortedFlow, false);
        }

        public string[] GetAbortedFlowID(string entity, string data)
        {
            return Find(Filter.Equal(TaskRow.P_Kind, TaskKind.Flow) & Filter.Equal(TaskRow.P_Key1, entity) & Filter.Equal(TaskRow.P_Data1, data), RepositoryStatus.AbortedFlow, false);
        }

        /// <summary>
        /// 流程（版本）和数据的、执行者为该用户的可处理任务，早的在前。
        /// </summary>
        public string[] GetActiveTaskID(string processCode, int processVersion, string userID, string data)
        {
            // The executor test admits the user's ID or any of the user's person FullIDs.
            return Find(ByProcess(TaskKind.Task, processCode, processVersion, data) & ByExecutor(userID), RepositoryStatus.ActiveTask, true);
        }

        /// <summary>
        /// 业务实体和数据的、执行者为该用户的可处理任务，早的在前。
        /// </summary>
        public string[] GetActiveTaskID(string userID, string entity, string data)
        {
            // Same as the process form, except the entity is matched on Key1 instead of process
            // code and version.
            Filter filter = Filter.Equal(TaskRow.P_Kind, TaskKind.Task) & ByExecutor(userID) & Filter.Equal(TaskRow.P_Key1, entity) & Filter.Equal(TaskRow.P_Data1, data);
            return Find(filter, RepositoryStatus.ActiveTask, true);
        }

        /// <summary>
        /// 满足条件（T_WF_TASK 上的SQL条件）的任务ID。
        /// </summary>
        public string[] GetTaskID(string where)
        {
            // where is placed unchanged after WHERE, so it must be a complete condition valid for
            // the data access named by WorkflowSqlHelper.DataAccessName. Results are ascending by
            // F_ID.
            DataSet ds = GSqlDataAccess.SelectDataSet(WorkflowSqlHelper.DataAccessName, "SELECT F_ID FROM T_WF_TASK WHERE " + where + " ORDER BY F_ID");
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["F_ID"])).ToArray();
        }

        /// <summary>
        /// 删除流程实例的所有行；deleteRelated 时也删除其任务内容和催办。
        /// </summary>
        public void DeleteTask(string flowID, bool deleteRelated)
        {
            // A non-numeric flowID throws FormatException here, before anything is deleted.
            long flow = long.Parse(flowID);
            VALRELIOService.DeleteEntityByFilter(ServiceFactory.GetService<ITaskService>(), Filter.Equal(TaskRow.P_FlowID, flow));
            // Task rows are always removed first. Content and urger rows with the same flow ID are
            // removed only when deleteRelated is true, each through its own service.
            if (deleteRelated)
            {
                VALRELIOService.DeleteEntityByFilter(ServiceFactory.GetService<ITaskContentService>(), Filter.Equal(TaskContent.P_FlowID, flow));
                VALRELIOService.DeleteEntityByFilter(ServiceFactory.GetService<IUrgerService>(), Filter.Equal(Urger.P_FlowID, flow));
            }
        }

        private static Filter ByProcess(TaskKind kind, string processCode, int processVersion, string data)
        {
            Filter filter = Filter.Equal(TaskRow.P_Kind, kind) & Filter.Equal(TaskRow.P_ProcessCode, processCode) & Filter.Equal(TaskRow.P_Data1, data);
            // A positive version adds an exact version test. With 0, rows of every version of the
            // process code match, e.g. both version 1 and version 2.
            return processVersion > 0 ? filter & Filter.Equal(TaskRow.P_ProcessVersion, processVersion) : filter;
        }

        /// <summary>
        /// 执行者为该用户：执行者ID为用户ID，或执行者FullID为该用户的某个人员节点。
        /// </summary>
        private static Filter ByExecutor(string userID)
        {
            // Each person node ORs in an ExecutorFullID test, so a user posted in two units
            // matches tasks addressed to either FullID. With no person nodes, only the ID test
            // remains.
            Filter filter = Filter.Equal(TaskRow.P_ExecutorID, userID);
            foreach (OrgObject person in OrgUtils.GetUsers(userID))
                filter = filter | Filter.Equal(TaskRow.P_ExecutorFullID, person.FullID);
            return filter;
        }

        private static string[] Find(Filter filter, TaskStatus[] statuses, bool oldestFirst)
        {
            Filter status = null;
            // A null group is read as empty and leaves status null. Otherwise each status in the
            // group is ORed onto status; for example, ActiveTask contributes Running and Waited.
            foreach (TaskStatus s in statuses ?? new TaskStatus[0])
                status = status | Filter.Equal(TaskRow.P_Status, s);
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter & status);
            // Sorting on ID decides the order of the returned strings: ascending when oldestFirst,
            // descending otherwise.
            if (oldestFirst)
                criteria.AddSortsAsc(TaskRow.P_ID);
            else
                criteria.AddSortsDesc(TaskRow.P_ID);
            return ServiceFactory.GetService<ITaskService>().GetEntityList(criteria).Select(t => t.ID.ToString()).ToArray();
        }
    }
}
