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
using Task = VALRELIO.Workflow.Tasks.Entities.Task;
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
        protected const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Runtime";


        protected override String GetMetadataName()
        {
            return METADATA_NAME;
        }

        #region IRuntimeService Members

        [Generated]
        Task IRuntimeService.Start(TaskControl control)
        {
            Task task = this.Start(control);
            return task;
        }

        [Generated]
        protected abstract Task Start(TaskControl control);

        [Generated]
        bool IRuntimeService.Import(string id, int important)
        {
            bool res = this.Import(id, important);
            return res;
        }

        [Generated]
        protected abstract bool Import(String id, int important);

        [Generated]
        TaskControl IRuntimeService.AbortQuery(string id, string remark, string result)
        {
            TaskControl res = this.AbortQuery(id, remark, result);
            return res;
        }

        [Generated]
        protected abstract TaskControl AbortQuery(String id, String remark, String result);

        [Generated]
        TaskControl IRuntimeService.SmartAdvanceQuery(string id, string remark, string result)
        {
            TaskControl res = this.SmartAdvanceQuery(id, remark, result);
            return res;
        }

        [Generated]
        protected abstract TaskControl SmartAdvanceQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.SmartAdvance(string id, string remark, string result, TaskControl control)
        {
            Task task = this.SmartAdvance(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task SmartAdvance(String id, String remark, String result, TaskControl control);

        #region 推进
        [Generated]
        TaskControl IRuntimeService.AdvanceQuery(string id, string remark, string result)
        {
            TaskControl res = this.AdvanceQuery(id, remark, result);
            return res;
        }

        [Generated]
        protected abstract TaskControl AdvanceQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Advance(string id, string remark, string result, TaskControl control)
        {
            Task task = this.Advance(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task Advance(String id, String remark, String result, TaskControl control);

        [Generated]
        Task IRuntimeService.AdvanceByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            Task task = AdvanceByData(pID, pVersion, uID, data, control);
            return task;
        }

        [Generated]
        protected abstract Task AdvanceByData(String pID, int pVersion, string uID, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.AdvanceByData2(string uID, string entity, string data, TaskControl control)
        {
            Task task = AdvanceByData2(uID, entity, data, control);
            return task;
        }

        [Generated]
        protected abstract Task AdvanceByData2(string uID, string entity, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.AdvanceByData3(string bizCode, string dataId, string result, string remark, TaskControl taskControl)
        {
            Task task = AdvanceByData3(bizCode, dataId, result, remark, taskControl);
            return task;
        }

        [Generated]
        protected abstract Task AdvanceByData3(string bizCode, string dataId, string result, string remark, TaskControl taskControl);
        #endregion

        #region 回退
        [Generated]
        TaskControl IRuntimeService.BackQuery(string id, string remark, string result)
        {
            TaskControl res = this.BackQuery(id, remark, result);
            return res;
        }

        [Generated]
        protected abstract TaskControl BackQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Back(string id, string remark, string result, TaskControl control)
        {
            Task task = this.Back(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task Back(String id, String remark, String result, TaskControl control);

        [Generated]
        Task IRuntimeService.BackByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            Task task = BackByData(pID, pVersion, uID, data, control);
            return task;
        }

        [Generated]
        protected abstract Task BackByData(String pID, int pVersion, string uID, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.BackByData2(string uID, string entity, string data, TaskControl control)
        {
            Task task = BackByData2(uID, entity, data, control);
            return task;
        }

        [Generated]
        protected abstract Task BackByData2(string uID, string entity, string data, TaskControl control);
        #endregion

        #region 转交
        [Generated]
        TaskControl IRuntimeService.TransQuery(string id)
        {
            TaskControl res = this.TransQuery(id);
            return res;
        }

        [Generated]
        protected abstract TaskControl TransQuery(String id);

        [Generated]
        Task IRuntimeService.Trans(string id, string remark, string result, TaskControl control)
        {
            Task task = this.Trans(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task Trans(String id, String remark, String result, TaskControl control);

        [Generated]
        Task IRuntimeService.TransByData(string pID, int pVersion, string uID, string data, TaskControl control)
        {
            Task task = TransByData(pID, pVersion, uID, data, control);
            return task;
        }

        [Generated]
        protected abstract Task TransByData(String pID, int pVersion, string uID, string data, TaskControl control);

        [Generated]
        Task IRuntimeService.TransByData2(string uID, string entity, string data, TaskControl control)
        {
            Task task = TransByData2(uID, entity, data, control);
            return task;
        }

        [Generated]
        protected abstract Task TransByData2(string uID, string entity, string data, TaskControl control);
        #endregion

        #region 领取
        [Generated]
        Task IRuntimeService.Open(string id)
        {
            Task task = this.Open(id);
            return task;
        }

        [Generated]
        protected abstract Task Open(String id);
        #endregion

        #region 恢复
        [Generated]
        Task IRuntimeService.Recover(string id)
        {
            Task task = this.Recover(id);
            return task;
        }

        [Generated]
        protected abstract Task Recover(String id);
        #endregion

        #region 撤消
        [Generated]
        Task IRuntimeService.Abort(string id, string remark, string result, TaskControl control)
        {
            Task task = this.Abort(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task Abort(String id, String remark, String result, TaskControl control);
        #endregion

        [Generated]
        Task IRuntimeService.RealAbort(string id, string remark, string result, TaskControl control)
        {
            Task task = this.RealAbort(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task RealAbort(String id, String remark, String result, TaskControl control);

        #region 完成
        [Generated]
        Task IRuntimeService.Finish(string id)
        {
            Task task = this.Finish(id);
            return task;
        }

        [Generated]
        protected abstract Task Finish(String id);
        #endregion

        #region 超时
        [Generated]
        Task IRuntimeService.Timeout(string id)
        {
            Task task = this.Timeout(id);
            return task;
        }

        [Generated]
        protected abstract Task Timeout(String id);
        #endregion

        #region 变更
        [Generated]
        TaskControl IRuntimeService.ChangeQuery(string id, string remark, string result)
        {
            TaskControl res = this.ChangeQuery(id, remark, result);
            return res;
        }

        [Generated]
        protected abstract TaskControl ChangeQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Change(string id, string remark, string result, TaskControl control)
        {
            Task task = this.Change(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task Change(String id, String remark, String result, TaskControl control);
        #endregion

        #region 催办
        [Generated]
        TaskControl IRuntimeService.HurryQuery(string id, string remark, string result)
        {
            TaskControl res = this.HurryQuery(id, remark, result);
            return res;
        }

        [Generated]
        protected abstract TaskControl HurryQuery(String id, String remark, String result);

        [Generated]
        Task IRuntimeService.Hurry(string id, string remark, string result, TaskControl control)
        {
            Task task = this.Hurry(id, remark, result, control);
            return task;
        }

        [Generated]
        protected abstract Task Hurry(String id, String remark, String result, TaskControl control);
        #endregion
        #endregion
    }
    
    [Business(METADATA_NAME, MetadataRuntimeType.User)]
    public class RuntimeService : AbstractRuntimeService
    {
        #region 开始、启动
        [Generated]
        protected override Task Start(TaskControl control)
        {
            Task task = _service.GetTaskService().Start(control);
            return task;
        }
        #endregion

        [Generated]
        protected override TaskControl SmartAdvanceQuery(string id, string remark, string result)
        {
            TaskControl res = _service.GetTaskService().SmartAdvanceQueryEx(id, remark, result);
            return res;
        }

        [Generated]
        protected override Task SmartAdvance(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().SmartAdvanceEx(id, remark, result, control);
            return task;
        }

        #region 推进
        [Generated]
        protected override TaskControl AdvanceQuery(string id, string remark, string result)
        {
            TaskControl res = _service.GetTaskService().AdvanceQueryEx(id, remark, result);
            return res;
        }

        [Generated]
        protected override Task Advance(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().AdvanceEx(id, remark, result, control);
            return task;
        }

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

        [Generated]
        protected override Task AdvanceByData3(string componentCode, string data, string result, string remark, TaskControl taskControl)
        {
            //获取当前用户编号及当前用户的群组
            string userFullID = "";
            string userSessions = "";
            UserInfo.GetWorkFlowSession(ref userFullID, ref userSessions);
            string wh = string.Format("F_MODULE_FCODE='{0}' AND F_DATA1='{1}' AND F_STATUS='Running' AND (F_EXECUTOR_FID IN ({2}) OR F_EXECUTOR_FID LIKE '%/{3}')", (componentCode ?? "").Replace("'", "''"), (data ?? "").Replace("'", "''"), userSessions, userFullID);
            var taskIds = _service.GetTaskRepositoryService().GetTaskID(wh);
            if (taskIds.Length > 0)
            {
                return _service.GetTaskService().AdvanceEx(taskIds[0], remark, result, taskControl);
            }
            return null;
        }
        #endregion

        #region 回退
        [Generated]
        protected override TaskControl BackQuery(string id, string remark, string result)
        {
            TaskControl res = _service.GetTaskService().BackQueryEx(id, remark, result);
            return res;
        }

        [Generated]
        protected override Task Back(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().BackEx(id, remark, result, control);
            return task;
        }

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
        [Generated]
        protected override Task Open(string id)
        {
            Task task = _service.GetTaskService().Open(id);
            return task;
        }
        #endregion

        #region 转交
        [Generated]
        protected override TaskControl TransQuery(string id)
        {
            TaskControl res = _service.GetTaskService().TransQuery(id);
            return res;
        }

        [Generated]
        protected override Task Trans(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().TransEx(id, remark, result, control);
            return task;
        }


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
            Task task = _service.GetTaskService().Recover(id);
            return task;
        }
        #endregion

        #region 完成
        [Generated]
        protected override Task Finish(string id)
        {
            Task task = _service.GetTaskService().Finish(id);
            return task;
        }
        #endregion

        #region 超时
        [Generated]
        protected override Task Timeout(string id)
        {
            Task task = _service.GetTaskService().Timeout(id);
            return task;
        }
        #endregion

        #region 撤消
        [Generated]
        protected override Task Abort(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().AbortEx(id, remark, result, control);
            return task;
        }

        [Generated]
        protected override Task RealAbort(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().RealAbortEx(id, remark, result, control);
            return task;
        }

        [Generated]
        protected override TaskControl AbortQuery(string id, string remark, string result)
        {
            TaskControl res = _service.GetTaskService().AbortQueryEx(id, remark, result);
            return res;
        }

        #endregion

        #region 统一处理方法
        [Generated]
        protected override bool Import(String id, int important)
        {
            string hSql = string.Format("UPDATE T_WF_TASK SET F_IMPORTANT='{0}' WHERE F_ID='{1}'", important, (id ?? "").Replace("'", "''"));
            int num = GSqlDataAccess.ExecuteNonQuery("valrelio_workflow", hSql);
            if (num <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 变更
        [Generated]
        protected override TaskControl ChangeQuery(string id, string remark, string result)
        {
            TaskControl re = _service.GetTaskService().ChangeQueryEx(id, remark, result);
            return re;
        }

        [Generated]
        protected override Task Change(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().ChangeEx(id, remark, result, control);
            return task;
        }
        #endregion

        #region 催办
        [Generated]
        protected override TaskControl HurryQuery(string id, string remark, string result)
        {
            TaskControl re = _service.GetTaskService().HurryQueryEx(id, remark, result);
            return re;
        }

        [Generated]
        protected override Task Hurry(string id, string remark, string result, TaskControl control)
        {
            Task task = _service.GetTaskService().HurryEx(id, remark, result, control);
            return task;
        }
        #endregion

        #region 服务变量

        IWorkflowService _service = WorkflowServiceFactory.GetWorkflowService(false);

        #endregion
    }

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
