/*
 * Exposes task workflow actions to the UI as the UI-side business VALRELIO.Workflow.Tasks.Runtime.
 * Every action except Delete resolves the task-level IRuntimeService from ServiceFactory on each
 * call and returns its result unchanged. The controller keeps no fields, so no state is shared
 * between calls. Seven actions come as pairs in which a Query method returns a TaskControl and its
 * partner takes a TaskControl named control and returns a Task: Advance, SmartAdvance, Back,
 * Trans, Abort, Change and Hurry. Delete instead runs SQL through GSqlDataAccess on the connection
 * named by WorkflowSqlHelper and reports errors as a string.
 */
using System;
using System.Data;
using System.Web;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;

using VALRELIO.Runtime.DataService;

using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.Common;

namespace VALRELIO.Workflow.Tasks.Controllers {
    [VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Tasks.Runtime", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.UI)]
    [VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    [VALRELIO.Runtime.Core.Loaders.Generated()]
    public class RuntimeUIController : PageUIController {
        /// <summary>
        /// Takes only a TaskControl, with no task id, and returns the service's Task.
        /// </summary>
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Start(VALRELIO.Workflow.Tasks.TaskControl control) {
            // The service is looked up on every call instead of being held in a field.
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Start(control);
        }
        
        /// <summary>
        /// Every Query action except TransQuery forwards id, remark and result, and returns the
        /// TaskControl that the matching action accepts as its control argument.
        /// </summary>
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl AdvanceQuery(string id, string remark, string result) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.AdvanceQuery(id, remark, result);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Advance(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Advance(id, remark, result, control);
        }
        
        /// <summary>
        /// Takes a component code and data instead of a task id. It forwards result ahead of
        /// remark, the reverse of this action's own parameter order, so the two strings reach the
        /// service in that order, and the two signatures must be kept in step when either is
        /// edited.
        /// </summary>
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task AdvanceByData3(string componentCode, string data, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.AdvanceByData3(componentCode, data, result, remark, control);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl SmartAdvanceQuery(string id, string remark, string result) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.SmartAdvanceQuery(id, remark, result);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task SmartAdvance(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.SmartAdvance(id, remark, result, control);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl BackQuery(string id, string remark, string result) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.BackQuery(id, remark, result);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Back(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Back(id, remark, result, control);
        }
        
        /// <summary>
        /// Open, Recover and Finish take only a task id, with no remark, result or control.
        /// </summary>
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Open(string id) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Open(id);
        }
        
        /// <summary>
        /// Unlike the other Query actions, this forwards only the id, so at this layer the returned
        /// control cannot depend on remark or result.
        /// </summary>
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl TransQuery(string id) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.TransQuery(id);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Trans(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Trans(id, remark, result, control);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Recover(string id) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Recover(id);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Finish(string id) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Finish(id);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Abort(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Abort(id, remark, result, control);
        }
        
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl AbortQuery(string id, string remark, string result) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.AbortQuery(id, remark, result);
        }
        
        /// <summary>
        /// Has the same parameters as Abort but calls the service's separate RealAbort method, so
        /// the two are distinct calls.
        /// </summary>
        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task RealAbort(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.RealAbort(id, remark, result, control);
        }
        
        /// <summary>
        /// Returns an empty string on success and a message otherwise. It does not throw, because
        /// every exception is caught and turned into the return value. A non-empty taskID takes
        /// precedence: the flowID argument is then ignored and replaced by the flow of that task.
        /// </summary>
        [UIActionAttribute()]
        public string Delete(string taskID, string flowID) {
            DataSet ds;
            string sql = "";
            // Holds a specific message that replaces the exception text while one step is in
            // progress; when it is empty, the exception message is reported instead.
            string errText = "";
            int iRet;
            try {
                // 如果指定了任务的ID，那么通过任务ID在任务表中找到实例的flowID，然后定义要删除的任务的SQL
                if (!String.IsNullOrEmpty(taskID)) {
                    // long.Parse runs before errText is set, so a non-numeric taskID returns the
                    // parser's exception message rather than the not-found text.
                    sql = string.Format("SELECT F_FLOW_ID FROM T_WF_TASK WHERE F_ID={0}", long.Parse(taskID));
                    ds = GSqlDataAccess.SelectDataSet(WorkflowSqlHelper.DataAccessName, sql);
                    // Set just before Rows[0] is read: when no task has this id the table is
                    // empty, the indexer throws, and the catch returns this message. Clearing it
                    // afterwards lets later failures report their own exception text.
                    errText = string.Format("没有找到要删除的任务，任务ID: {0}。", taskID);
                    flowID = ds.Tables[0].Rows[0]["F_FLOW_ID"].ToString();
                    errText = "";
                }

                // Removes every task row of the whole flow, not just the task named by taskID; for
                // example, taskID 42 in flow 7 deletes all tasks with F_FLOW_ID 7. With an empty
                // taskID and a null or non-numeric flowID, the parse throws and the exception
                // message is returned.
                sql = string.Format("DELETE FROM T_WF_TASK WHERE F_FLOW_ID={0}", long.Parse(flowID));
                iRet = GSqlDataAccess.ExecuteNonQuery(WorkflowSqlHelper.DataAccessName, sql);
                // A row count of zero means no tasks matched the flow, and this is reported as a
                // message rather than an exception.
                return iRet > 0 ? "" : "没有找到要删除的流程实例和任务。";
            }
            catch (Exception e) {
                return String.IsNullOrEmpty(errText) ? e.Message : errText;
            }
        }

        /// <summary>
        /// The int important value is passed through untouched, and the bool result comes straight
        /// from the service.
        /// </summary>
        [UIActionAttribute()]
        public bool Import(string id, int important) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Import(id, important);
        }

        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl ChangeQuery(string id, string remark, string result) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.ChangeQuery(id, remark, result);
        }

        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Change(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Change(id, remark, result, control);
        }

        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.TaskControl HurryQuery(string id, string remark, string result) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.HurryQuery(id, remark, result);
        }

        [UIActionAttribute()]
        public VALRELIO.Workflow.Tasks.Task Hurry(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control) {
            Workflow.Tasks.Services.IRuntimeService service = ServiceFactory.GetService<VALRELIO.Workflow.Tasks.Services.IRuntimeService>();
            return service.Hurry(id, remark, result, control);
        }
    }
}
