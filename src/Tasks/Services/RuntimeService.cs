/*
 * Carries out task runtime operations of the workflow engine through IRuntimeService.
 * AbstractRuntimeService implements each interface member explicitly and forwards it unchanged to
 * a protected abstract method. RuntimeService overrides those methods, mostly by handing the call
 * to the task service reached through its _service field. The ByData variants first look up a task
 * id and then run the id-based operation on it, and Import updates the task table with SQL.
 * ServiceUtils gives static shortcuts that resolve IRuntimeService from ServiceFactory on every
 * call.
 */
using System;
using VALRELIO.Runtime;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Rule;
using VALRELIO.Runtime.Biz.Schema;
using VALRELIO.Runtime.Core.Lib;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.DataService;
using VALRELIO.Workflow.WorkflowEngines.Service;
using VALRELIO.Workflow.TaskRepositoryEngines.DataObject;
using VALRELIO.Workflow.TaskRepositoryEngines.Service;
using VALRELIO.Workflow.TaskRepositoryEngines.Const;
using VALRELIO.Workflow.Biz.TaskMessage.Controllers.Utility;
using VALRELIO.Workflow.Biz.TaskMessage.Controllers.Result;
namespace VALRELIO.Workflow.Tasks.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractRuntimeService : VALRELIOService, IRuntimeService
    {
        /// <summary>
        /// Returned by GetMetadataName and inherited by RuntimeService, whose Business attribute
        /// registers it under this same name.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Runtime";


        protected override String GetMetadataName()
        {
            return METADATA_NAME;
        }

        #region IRuntimeService Members

        /// <summary>
        /// Each IRuntimeService member is implemented explicitly, so it is reachable only through
        /// the interface. It forwards its arguments in order to the protected abstract method of
        /// the same name, which a subclass must override to supply the behaviour.
        /// </summary>
        [Generated]
        Task IRuntimeService.Start(TaskControl control)
        {
            return this.Start(control);
        }

        [Generated]
        protected abstract Task Start(TaskControl control);

        /// <summary>
        /// Forwards the id and the importance value unchanged; RuntimeService.Import turns them
        /// into a direct table update.
        /// </summary>
        [Generated]
        bool IRuntimeService.Import(string id, int important)
        {
            return this.Import(id, important);
        }

        [Generated]
        protected abstract bool Import(String id, int important);

        [Generated]
        TaskControl IRuntimeService.AbortQuery(string id, string remark, string result)
        {
            return this.AbortQuery(id, remark, result);
        }

        [Generated]
        protected abstract TaskControl AbortQuery(String id, String remark, String result);

        [Generated]
        TaskControl IRuntimeService.SmartAdvanceQuery(string id, string remark, string result)
        {
            return this.SmartAdvanceQuery(id, remark, result);
        }

        [Generated]
        protected abstract TaskControl SmartAdvanceQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.SmartAdvance(string id, string remark, string result, TaskControl control)
        {
            return this.SmartAdvance(id, remark, result, control);
        }

        [Generated]
        protected abstract Task SmartAdvance(String id, String remark, String result, TaskControl control);

        #region 推进
        [Generated]
        TaskControl IRuntimeService.AdvanceQuery(string id, string remark, string result)
        {
            return this.AdvanceQuery(id, remark, result);
        }

        [Generated]
        protected abstract TaskControl AdvanceQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Advance(string id, string remark, string result, TaskControl control)
        {
            return this.Advance(id, remark, result, control);
        }

        [Generated]
        protected abstract Task Advance(String id, String remark, String result, TaskControl control);

        [Generated]
        Task IRuntimeService.AdvanceByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            return AdvanceByData(pID, pVersion, uID, data, control);
        }

        [Generated]
        protected abstract Task AdvanceByData(String pID, int pVersion, string uID, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.AdvanceByData2(string uID, string entity, string data, TaskControl control)
        {
            return AdvanceByData2(uID, entity, data, control);
        }

        [Generated]
        protected abstract Task AdvanceByData2(string uID, string entity, string data, TaskControl control);

        /// <summary>
        /// Unlike the other members, this one takes result before remark; the forwarding keeps that
        /// order, so overrides must read the parameters by position.
        /// </summary>
        [Generated]
        Task IRuntimeService.AdvanceByData3(string bizCode, string dataId, string result, string remark, TaskControl taskControl)
        {
            return AdvanceByData3(bizCode, dataId, result, remark, taskControl);
        }

        [Generated]
        protected abstract Task AdvanceByData3(string bizCode, string dataId, string result, string remark, TaskControl taskControl);
        #endregion

        #region 回退
        [Generated]
        TaskControl IRuntimeService.BackQuery(string id, string remark, string result)
        {
            return this.BackQuery(id, remark, result);
        }

        [Generated]
        protected abstract TaskControl BackQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Back(string id, string remark, string result, TaskControl control)
        {
            return this.Back(id, remark, result, control);
        }

        [Generated]
        protected abstract Task Back(String id, String remark, String result, TaskControl control);

        [Generated]
        Task IRuntimeService.BackByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            return BackByData(pID, pVersion, uID, data, control);
        }

        [Generated]
        protected abstract Task BackByData(String pID, int pVersion, string uID, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.BackByData2(string uID, string entity, string data, TaskControl control)
        {
            return BackByData2(uID, entity, data, control);
        }

        [Generated]
        protected abstract Task BackByData2(string uID, string entity, string data, TaskControl control);
        #endregion

        #region 转交
        [Generated]
        TaskControl IRuntimeService.TransQuery(string id)
        {
            return this.TransQuery(id);
        }

        [Generated]
        protected abstract TaskControl TransQuery(String id);

        [Generated]
        Task IRuntimeService.Trans(string id, string remark, string result, TaskControl control)
        {
            return this.Trans(id, remark, result, control);
        }

        [Generated]
        protected abstract Task Trans(String id, String remark, String result, TaskControl control);

        [Generated]
        Task IRuntimeService.TransByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            return TransByData(pID, pVersion, uID, data, control);
        }

        [Generated]
        protected abstract Task TransByData(String pID, int pVersion, string uID, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.TransByData2(string uID, string entity, string data, TaskControl control)
        {
            return TransByData2(uID, entity, data, control);
        }

        [Generated]
        protected abstract Task TransByData2(string uID, string entity, string data, TaskControl control);
        #endregion

        #region 领取
        [Generated]
        Task IRuntimeService.Open(string id)
        {
            return this.Open(id);
        }

        [Generated]
        protected abstract Task Open(String id);
        #endregion

        #region 恢复
        [Generated]
        Task IRuntimeService.Recover(string id)
        {
            return this.Recover(id);
        }

        [Generated]
        protected abstract Task Recover(String id);
        #endregion

        #region 撤消
        [Generated]
        Task IRuntimeService.Abort(string id, string remark, string result, TaskControl control)
        {
            return this.Abort(id, remark, result, control);
        }

        [Generated]
        protected abstract Task Abort(String id, String remark, String result, TaskControl control);
        #endregion

        [Generated]
        Task IRuntimeService.RealAbort(string id, string remark, string result, TaskControl control)
        {
            return this.RealAbort(id, remark, result, control);
        }

        [Generated]
        protected abstract Task RealAbort(String id, String remark, String result, TaskControl control);

        #region 完成
        [Generated]
        Task IRuntimeService.Finish(string id)
        {
            return this.Finish(id);
        }

        [Generated]
        protected abstract Task Finish(String id);
        #endregion

        #region 超时
        [Generated]
        Task IRuntimeService.Timeout(string id)
        {
            return this.Timeout(id);
        }

        [Generated]
        protected abstract Task Timeout(String id);
        #endregion

        #region 变更
        [Generated]
        TaskControl IRuntimeService.ChangeQuery(string id, string remark, string result)
        {
            return this.ChangeQuery(id, remark, result);
        }

        [Generated]
        protected abstract TaskControl ChangeQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Change(string id, string remark, string result, TaskControl control)
        {
            return this.Change(id, remark, result, control);
        }

        [Generated]
        protected abstract Task Change(String id, String remark, String result, TaskControl control);
        #endregion

        #region 催办
        [Generated]
        TaskControl IRuntimeService.HurryQuery(string id, string remark, string result)
        {
            return this.HurryQuery(id, remark, result);
        }

        [Generated]
        protected abstract TaskControl HurryQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Hurry(string id, string remark, string result, TaskControl control)
        {
            return this.Hurry(id, remark, result, control);
        }

        [Generated]
        protected abstract Task Hurry(String id, String remark, String result, TaskControl control);
        #endregion
        #endregion
    }
    
    /// <summary>
    /// Concrete runtime service registered under METADATA_NAME. It keeps no state besides _service,
    /// and each override either delegates to that service or looks up task ids and reuses another
    /// override.
    /// </summary>
    [Business(METADATA_NAME, MetadataRuntimeType.User)]
    public class RuntimeService : AbstractRuntimeService
    {
        #region 开始、启动
        /// <summary>
        /// Starting a task needs only a TaskControl, which is passed unchanged to the task service.
        /// </summary>
        [Generated]
        protected override Task Start(TaskControl control)
        {
            return _service.GetTaskService().Start(control);
        }
        #endregion

        /// <summary>
        /// Query counterpart of SmartAdvance; it returns a TaskControl, the same type SmartAdvance
        /// accepts.
        /// </summary>
        [Generated]
        protected override TaskControl SmartAdvanceQuery(string id, string remark, string result)
        {
            return _service.GetTaskService().SmartAdvanceQueryEx(id, remark, result);
        }

        [Generated]
        protected override Task SmartAdvance(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().SmartAdvanceEx(id, remark, result, control);
        }

        #region 推进
        /// <summary>
        /// Query counterpart of Advance; it returns a TaskControl, the same type Advance accepts.
        /// </summary>
        [Generated]
        protected override TaskControl AdvanceQuery(string id, string remark, string result)
        {
            return _service.GetTaskService().AdvanceQueryEx(id, remark, result);
        }

        [Generated]
        protected override Task Advance(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().AdvanceEx(id, remark, result, control);
        }

        /// <summary>
        /// Resolves a running task from the process id, version, user and business data, then
        /// advances it. Only the first returned id is used, and remark and result are sent as empty
        /// strings. For example, ids {"T1","T2"} advance T1 alone, while an empty array makes the
        /// method return null without calling the task service.
        /// </summary>
        [Generated]
        protected override Task AdvanceByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            var taskIds = _service.GetTaskRepositoryService().GetActiveTaskID(pID, pVersion, uID, data);
            if (taskIds.Length > 0)
            {
                return this.Advance(taskIds[0], "", "", control);
            }
            return null;
        }

        /// <summary>
        /// Same flow as AdvanceByData, but the lookup uses the user, the entity name and the data.
        /// Only the first id is advanced, and null is returned when none is found.
        /// </summary>
        [Generated]
        protected override Task AdvanceByData2(string uID, string entity, string data, TaskControl control)
        {
            var taskIds = _service.GetTaskRepositoryService().GetActiveTaskID(uID, entity, data);
            if (taskIds.Length > 0)
            {
                return this.Advance(taskIds[0], "", "", control);
            }
            return null;
        }

        /// <summary>
        /// Advances the first running task of a module whose data key matches, limited to tasks the
        /// current user can execute. Here the caller's remark and result reach AdvanceEx, whereas
        /// the other ByData methods pass empty strings.
        /// </summary>
        [Generated]
        protected override Task AdvanceByData3(string componentCode, string data, string result, string remark, TaskControl taskControl)
        {
            //获取当前用户编号及当前用户的群组
            string userID = "";
            string orgFilter = "";
            // Fills userID and orgFilter from the workflow session through ref parameters; both
            // stay empty if the call does not assign them.
            UserInfo.GetWorkFlowSession(ref userID, ref orgFilter);
            // Single quotes in componentCode and data are doubled, so "A'1" becomes 'A''1', and
            // null becomes an empty string. orgFilter is put inside IN (...) as given, so it must
            // already be a list of quoted values. The LIKE test matches executor ids ending in "/"
            // plus the user id; for example, user id "u7" matches "grp/u7".
            string wh = string.Format("F_MODULE_FCODE='{0}' AND F_DATA1='{1}' AND F_STATUS='Running' AND (F_EXECUTOR_FID IN ({2}) OR F_EXECUTOR_FID LIKE '%/{3}')", (componentCode ?? "").Replace("'", "''"), (data ?? "").Replace("'", "''"), orgFilter, userID);
            // The repository runs the condition as written and returns the matching task ids.
            var taskIds = _service.GetTaskRepositoryService().GetTaskID(wh);
            if (taskIds.Length > 0)
            {
                // Calls the task service directly rather than this.Advance.
                return _service.GetTaskService().AdvanceEx(taskIds[0], remark, result, taskControl);
            }
            return null;
        }
        #endregion

        #region 回退
        /// <summary>
        /// Query counterpart of Back; it returns a TaskControl, the same type Back accepts.
        /// </summary>
        [Generated]
        protected override TaskControl BackQuery(string id, string remark, string result)
        {
            return _service.GetTaskService().BackQueryEx(id, remark, result);
        }

        [Generated]
        protected override Task Back(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().BackEx(id, remark, result, control);
        }

        /// <summary>
        /// Finds running task ids as AdvanceByData does and sends the first one back with an empty
        /// remark and result. It returns null when the lookup finds nothing.
        /// </summary>
        [Generated]
        protected override Task BackByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            var taskIds = _service.GetTaskRepositoryService().GetActiveTaskID(pID, pVersion, uID, data);
            if (taskIds.Length > 0)
            {
                return this.Back(taskIds[0], "", "", control);
            }
            return null;
        }

        /// <summary>
        /// Lookup by user, entity and data. Only the first id is sent back, and null is returned
        /// when none is found.
        /// </summary>
        [Generated]
        protected override Task BackByData2(string uID, string entity, string data, TaskControl control)
        {
            var taskIds = _service.GetTaskRepositoryService().GetActiveTaskID(uID, entity, data);
            if (taskIds.Length > 0)
            {
                return this.Back(taskIds[0], "", "", control);
            }
            return null;
        }
        #endregion

        #region 领取
        /// <summary>
        /// Passes only the id; no TaskControl is involved in this operation.
        /// </summary>
        [Generated]
        protected override Task Open(string id)
        {
            return _service.GetTaskService().Open(id);
        }
        #endregion

        #region 转交
        /// <summary>
        /// Unlike the other query methods, this one takes only the task id, without remark or
        /// result.
        /// </summary>
        [Generated]
        protected override TaskControl TransQuery(string id)
        {
            return _service.GetTaskService().TransQuery(id);
        }

        [Generated]
        protected override Task Trans(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().TransEx(id, remark, result, control);
        }


        /// <summary>
        /// Finds running task ids as AdvanceByData does and transfers the first one with an empty
        /// remark and result. It returns null when the lookup finds nothing.
        /// </summary>
        [Generated]
        protected override Task TransByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            var taskIds = _service.GetTaskRepositoryService().GetActiveTaskID(pID, pVersion, uID, data);
            if (taskIds.Length > 0)
            {
                return this.Trans(taskIds[0], "", "", control);
            }
            return null;
        }

        /// <summary>
        /// Lookup by user, entity and data. Only the first id is transferred, and null is returned
        /// when none is found.
        /// </summary>
        [Generated]
        protected override Task TransByData2(string uID, string entity, string data, TaskControl control)
        {
            var taskIds = _service.GetTaskRepositoryService().GetActiveTaskID(uID, entity, data);
            if (taskIds.Length > 0)
            {
                return this.Trans(taskIds[0], "", "", control);
            }
            return null;
        }
        #endregion

        #region 恢复
        [Generated]
        protected override Task Recover(string id)
        {
            return _service.GetTaskService().Recover(id);
        }
        #endregion

        #region 完成
        [Generated]
        protected override Task Finish(string id)
        {
            return _service.GetTaskService().Finish(id);
        }
        #endregion

        #region 超时
        [Generated]
        protected override Task Timeout(string id)
        {
            return _service.GetTaskService().Timeout(id);
        }
        #endregion

        #region 撤消
        [Generated]
        protected override Task Abort(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().AbortEx(id, remark, result, control);
        }

        /// <summary>
        /// Delegates to a task service method separate from the one behind Abort, so the two
        /// operations are not interchangeable.
        /// </summary>
        [Generated]
        protected override Task RealAbort(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().RealAbortEx(id, remark, result, control);
        }

        /// <summary>
        /// Query counterpart of Abort; it returns a TaskControl, the same type Abort accepts.
        /// </summary>
        [Generated]
        protected override TaskControl AbortQuery(string id, string remark, string result)
        {
            return _service.GetTaskService().AbortQueryEx(id, remark, result);
        }

        #endregion

        #region 统一处理方法
        /// <summary>
        /// Sets the importance flag of one task with a direct SQL update instead of a task service
        /// call.
        /// </summary>
        [Generated]
        protected override bool Import(String id, int important)
        {
            // important is formatted as a number inside quotes. Quotes in id are doubled and null
            // becomes an empty string. For example, id "a'b" with important 2 gives SET
            // F_IMPORTANT='2' WHERE F_ID='a''b'.
            string sql = string.Format("UPDATE T_WF_TASK SET F_IMPORTANT='{0}' WHERE F_ID='{1}'", important, (id ?? "").Replace("'", "''"));
            // Runs on the "valrelio_workflow" connection name and returns the number of affected
            // rows.
            int count = GSqlDataAccess.ExecuteNonQuery("valrelio_workflow", sql);
            // An id that matches no row gives a count of 0, so the method reports false; one or
            // more updated rows report true.
            if (count <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 变更
        /// <summary>
        /// Query counterpart of Change; it returns a TaskControl, the same type Change accepts.
        /// </summary>
        [Generated]
        protected override TaskControl ChangeQuery(string id, string remark, string result)
        {
            return _service.GetTaskService().ChangeQueryEx(id, remark, result);
        }

        [Generated]
        protected override Task Change(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().ChangeEx(id, remark, result, control);
        }
        #endregion

        #region 催办
        /// <summary>
        /// Query counterpart of Hurry; it returns a TaskControl, the same type Hurry accepts.
        /// </summary>
        [Generated]
        protected override TaskControl HurryQuery(string id, string remark, string result)
        {
            return _service.GetTaskService().HurryQueryEx(id, remark, result);
        }

        [Generated]
        protected override Task Hurry(string id, string remark, string result, TaskControl control)
        {
            return _service.GetTaskService().HurryEx(id, remark, result, control);
        }
        #endregion

        #region 服务变量

        /// <summary>
        /// Created by the field initializer when a RuntimeService instance is built. Every override
        /// shares this one instance to reach both the task service and the task repository service.
        /// </summary>
        IWorkflowService _service = WorkflowServiceFactory.GetWorkflowService(false);

        #endregion
    }

    /// <summary>
    /// Static helpers that take no TaskControl from the caller. Each call resolves IRuntimeService
    /// from ServiceFactory and invokes it through the interface; where the operation accepts a
    /// control, null is passed.
    /// </summary>
    public class ServiceUtils
    {
        public static void Advance(string taskID, string remark, string result)
        {
            IRuntimeService svr = ServiceFactory.GetService<IRuntimeService>();
            svr.Advance(taskID, remark, result, null);
        }

        public static void Abort(string taskID, string remark, string result)
        {
            IRuntimeService svr = ServiceFactory.GetService<IRuntimeService>();
            svr.Abort(taskID, remark, result, null);
        }

        /// <summary>
        /// Forwards only taskID, because IRuntimeService.Finish takes just the id.
        /// </summary>
        public static void Finish(string taskID, string remark, string result)
        {
            IRuntimeService svr = ServiceFactory.GetService<IRuntimeService>();
            svr.Finish(taskID);
        }

        public static void Back(string taskID, string remark, string result)
        {
            IRuntimeService svr = ServiceFactory.GetService<IRuntimeService>();
            svr.Back(taskID, remark, result, null);
        }
    }
}
