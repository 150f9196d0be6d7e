/*
 * Handles single tasks for the current user: advance, back, transfer or reassign, open, recover,
 * finish, timeout, abort and urge. Operations load the task row, its flow row and, when routing is
 * needed, the parsed definition. They then close the task with a status and dispatch new tasks
 * with the closed task as parent. Each query method builds a TaskControl proposing target
 * activities and executors. Its operation uses the caller's control when Given reports activities
 * in it, and otherwise recomputes the proposal. Instance-wide changes go through the process
 * service or ProcessEngineService.Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;
using Task = VALRELIO.Workflow.Tasks.Task;
using TaskRow = VALRELIO.Workflow.Tasks.Entities.Task;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 任务服务：以当前用户处理任务（推进、退回、转交、改派、打开、收回、完成、中止、超时、催办）。
    /// </summary>
    public interface ITaskEngineService
    {
        Task Start(TaskControl control);

        TaskControl SmartAdvanceQueryEx(string id, string remark, string result);

        Task SmartAdvanceEx(string id, string remark, string result, TaskControl control);

        TaskControl AdvanceQueryEx(string id, string remark, string result);

        Task AdvanceEx(string id, string remark, string result, TaskControl control);

        TaskControl BackQueryEx(string id, string remark, string result);

        Task BackEx(string id, string remark, string result, TaskControl control);

        Task Open(string id);

        TaskControl TransQuery(string id);

        Task TransEx(string id, string remark, string result, TaskControl control);

        Task Recover(string id);

        Task Finish(string id);

        Task Timeout(string id);

        TaskControl AbortQueryEx(string id, string remark, string result);

        Task AbortEx(string id, string remark, string result, TaskControl control);

        Task RealAbortEx(string id, string remark, string result, TaskControl control);

        TaskControl ChangeQueryEx(string id, string remark, string result);

        Task ChangeEx(string id, string remark, string result, TaskControl control);

        TaskControl HurryQueryEx(string id, string remark, string result);

        Task HurryEx(string id, string remark, string result, TaskControl control);
    }

    internal class TaskEngineService : ITaskEngineService
    {
        /// <summary>
        /// 按控制器中的流程、名称、数据（和活动）启动流程实例。
        /// </summary>
        public Task Start(TaskControl control)
        {
            // A null control or one without ProcessCode throws NOT_FOUND_PROCESS. Any activities
            // in the control replace the start routing in StartEx.
            if (control == null || string.IsNullOrEmpty(control.ProcessCode))
                throw new VALRELIOWorkflowBizException(BizErrorCode.NOT_FOUND_PROCESS, control == null ? null : control.ProcessCode);
            return WorkflowServiceFactory.GetWorkflowService(false).GetProcessService().StartEx(control.ProcessCode, control.ProcessVersion, control.Name, control.Data, control);
        }

        public TaskControl SmartAdvanceQueryEx(string id, string remark, string result)
        {
            return AdvanceQueryEx(id, remark, result);
        }

        /// <summary>
        /// 快捷提交：按知会推进。
        /// </summary>
        public Task SmartAdvanceEx(string id, string remark, string result, TaskControl control)
        {
            // The passed control is not forwarded, so routing always follows the definition for
            // the given result.
            return AdvanceEx(id, remark, result, null);
        }

        /// <summary>
        /// 推进知会：从任务的活动按结果走连线到达的活动及其执行者。
        /// </summary>
        public TaskControl AdvanceQueryEx(string id, string remark, string result)
        {
            TaskRow task = FlowRows.LoadActive(id);
            ProcessDefine define = FlowRows.Define(FlowRows.Flow(task));
            // Routing starts from the task's activity id in UnitCode. For result "agree", flows
            // conditioned on "agree" are taken, else the unconditional ones.
            return new TaskControl() { TaskID = id, Remark = remark, Result = result, Activities = define.Next(task.UnitCode, result) };
        }

        /// <summary>
        /// 推进：任务结束（同活动的其他执行者撤消），派出控制器（为空时为知会）中的活动，到结束事件时流程结束。
        /// </summary>
        public Task AdvanceEx(string id, string remark, string result, TaskControl control)
        {
            TaskRow task = FlowRows.LoadActive(id);
            TaskRow flow = FlowRows.Flow(task);
            ProcessDefine define = FlowRows.Define(flow);
            // Targets are resolved before anything is written, so a NO_SEQUENCE_FLOW error leaves
            // the task unchanged.
            IList<TaskActivity> activities = Given(control) ? control.Activities : define.Next(task.UnitCode, result);
            Actor me = Actor.Current();
            // The task is closed before its same-activity siblings are canceled and the next tasks
            // dispatched with it as parent.
            FlowRows.Close(task, TaskStatus.Finished, remark, result, me);
            FlowRows.CancelSiblings(flow, task);
            return FlowRows.ToTask(task, FlowRows.Dispatch(flow, define, task, activities, me));
        }

        /// <summary>
        /// 退回知会：任务来自的活动和人员（越过同一活动的转交）。
        /// </summary>
        public TaskControl BackQueryEx(string id, string remark, string result)
        {
            TaskRow task = FlowRows.LoadActive(id);
            TaskRow origin = FlowRows.Tasks.GetEntity(task.ParentID);
            // Walks up past transfers within the same activity. If X sent to A and A transferred
            // to B, then B's parent is A (Transed, same UnitCode), so the origin becomes X.
            while (origin != null && origin.Kind == TaskKind.Task && origin.UnitCode == task.UnitCode && origin.Status == TaskStatus.Transed)
                origin = FlowRows.Tasks.GetEntity(origin.ParentID);
            // A missing parent, or a row whose Kind is not Task, leaves nothing to return to and
            // throws CANNOT_BACK.
            if (origin == null || origin.Kind != TaskKind.Task)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.CANNOT_BACK, id);
            return new TaskControl() { TaskID = id, Remark = remark, Result = result, Activities = FlowRows.Activities(new TaskRow[] { origin }) };
        }

        /// <summary>
        /// 退回：任务置为退回，派回来源活动和人员。
        /// </summary>
        public Task BackEx(string id, string remark, string result, TaskControl control)
        {
            // The back target is resolved before the task is closed, so a CANNOT_BACK error
            // changes no rows.
            IList<TaskActivity> activities = Given(control) ? control.Activities : BackQueryEx(id, remark, result).Activities;
            TaskRow task = FlowRows.LoadActive(id);
            TaskRow flow = FlowRows.Flow(task);
            Actor me = Actor.Current();
            FlowRows.Close(task, TaskStatus.Backed, remark, result, me);
            FlowRows.CancelSiblings(flow, task);
            return FlowRows.ToTask(task, FlowRows.Dispatch(flow, FlowRows.Define(flow), task, activities, me));
        }

        /// <summary>
        /// 打开：记下第一次打开的时间。
        /// </summary>
        public Task Open(string id)
        {
            // Uses Load rather than LoadActive, so the open time is recorded whatever the task's
            // status.
            TaskRow task = FlowRows.Load(id);
            // DateTime.MinValue marks a never-opened task. Only the first open is recorded, and
            // Recover depends on this mark.
            if (task.OpenTime == DateTime.MinValue)
            {
                task.OpenTime = DateTime.Now;
                FlowRows.Tasks.UpdateEntity(task);
            }
            return FlowRows.ToTask(task, null);
        }

        /// <summary>
        /// 转交知会：同一活动，执行者为定义中该活动的其他执行者。
        /// </summary>
        public TaskControl TransQuery(string id)
        {
            return HandOverQuery(id, null, null);
        }

        public Task TransEx(string id, string remark, string result, TaskControl control)
        {
            return HandOver(id, remark, result, control);
        }

        /// <summary>
        /// 收回：发送人收回尚未打开的任务（及同批未打开的任务），发送人的任务重新运行。
        /// </summary>
        public Task Recover(string id)
        {
            TaskRow task = FlowRows.LoadActive(id);
            // Once the recipient has opened the task, recovery is refused with TASK_OPENED.
            if (task.OpenTime != DateTime.MinValue)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.TASK_OPENED, id);
            TaskRow sender = FlowRows.Tasks.GetEntity(task.ParentID);
            if (sender == null || sender.Kind != TaskKind.Task)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.CANNOT_BACK, id);
            TaskRow flow = FlowRows.Flow(task);
            Actor me = Actor.Current();
            // Only unopened tasks sent by the same sender are closed as Recovered. If the sender
            // sent to A and B and B has opened, recovering A closes A only, and the sender still
            // runs again.
            foreach (TaskRow sent in FlowRows.TasksOf(flow, FlowRows.Active))
                if (sent.ParentID == sender.ID && sent.OpenTime == DateTime.MinValue)
                    FlowRows.Close(sent, TaskStatus.Recovered, null, null, me);
            // The sender's row is reopened in place: status Running and EndTime cleared.
            sender.Status = TaskStatus.Running;
            sender.Set(TaskRow.P_EndTime, null);
            FlowRows.Tasks.UpdateEntity(sender);
            return FlowRows.ToTask(sender, null);
        }

        /// <summary>
        /// 完成：任务结束，实例中其他未结束的任务撤消，流程结束。
        /// </summary>
        public Task Finish(string id)
        {
            TaskRow task = FlowRows.Load(id);
            TaskRow flow = FlowRows.Flow(task);
            // Finish is allowed on Running or Paused instances.
            if (flow.Status != TaskStatus.Running && flow.Status != TaskStatus.Paused)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.INSTANCE_STATUS, flow.ID, flow.Status);
            Actor me = Actor.Current();
            // The task itself is closed as Finished by the current user only when it is an open
            // task row. The remaining open rows are canceled below with no actor.
            if (task.Kind == TaskKind.Task && FlowRows.Open.Contains(task.Status))
                FlowRows.Close(task, TaskStatus.Finished, null, null, me);
            foreach (TaskRow other in FlowRows.TasksOf(flow, FlowRows.Open))
                FlowRows.Close(other, TaskStatus.Canceled, null, null, null);
            FlowRows.SetFlowStatus(flow, TaskStatus.Finished, null, null);
            return FlowRows.ToTask(task, null);
        }

        /// <summary>
        /// 超时：运行中的任务置为超时提醒过（仍可处理）；实例已中止时任务不变。
        /// </summary>
        public Task Timeout(string id)
        {
            TaskRow task = FlowRows.Load(id);
            // Only Running becomes Waited. Any other status, including Waited, is left as it is,
            // so repeated timeouts do nothing.
            if (task.Status == TaskStatus.Running)
            {
                task.Status = TaskStatus.Waited;
                FlowRows.Tasks.UpdateEntity(task);
            }
            return FlowRows.ToTask(task, null);
        }

        public TaskControl AbortQueryEx(string id, string remark, string result)
        {
            // The task id is passed on as is; the process service's query loads that row and
            // resolves its flow.
            return WorkflowServiceFactory.GetWorkflowService(false).GetProcessService().AbortQueryEx(id, remark, result);
        }

        public Task AbortEx(string id, string remark, string result, TaskControl control)
        {
            return RealAbortEx(id, remark, result, control);
        }

        /// <summary>
        /// 中止任务所在的流程实例；任务记下处理人、结果和意见。
        /// </summary>
        public Task RealAbortEx(string id, string remark, string result, TaskControl control)
        {
            TaskRow task = FlowRows.Load(id);
            // Whether the task was open is read before Stop, because Stop sets open tasks to
            // Aborted.
            bool open = task.Kind == TaskKind.Task && FlowRows.Open.Contains(task.Status);
            // Stop receives the task id and finds the instance through FlowRows.Flow of the loaded
            // row.
            Task aborted = ProcessEngineService.Stop(id, TaskStatus.Aborted, new TaskControl() { Remark = remark, Result = result });
            if (open)
                FlowRows.Close(FlowRows.Load(id), TaskStatus.Aborted, remark, result, Actor.Current());
            return aborted;
        }

        public TaskControl ChangeQueryEx(string id, string remark, string result)
        {
            return HandOverQuery(id, remark, result);
        }

        public Task ChangeEx(string id, string remark, string result, TaskControl control)
        {
            return HandOver(id, remark, result, control);
        }

        /// <summary>
        /// 催办知会：被催办的活动和执行者。
        /// </summary>
        public TaskControl HurryQueryEx(string id, string remark, string result)
        {
            TaskRow task = FlowRows.LoadActive(id);
            return new TaskControl() { TaskID = id, Remark = remark, Result = result, Activities = FlowRows.Activities(new TaskRow[] { task }) };
        }

        /// <summary>
        /// 催办：记一条催办（T_WF_URGER），催办人为当前用户，内容为意见，种类为结果。
        /// </summary>
        public Task HurryEx(string id, string remark, string result, TaskControl control)
        {
            TaskRow task = FlowRows.LoadActive(id);
            Actor me = Actor.Current();
            // Urging only inserts a record: the remark becomes the content and the result becomes
            // the kind. The task's status is not changed.
            Urger urger = new Urger();
            urger.TaskID = task.ID;
            urger.FlowID = task.FlowID;
            urger.Content = remark;
            urger.Kind = result;
            urger.UrgerFullID = me.FullID;
            urger.UrgerFullName = me.FullName;
            urger.UrgerDeptName = me.DeptName;
            urger.UrgerName = me.Name;
            ServiceFactory.GetService<IUrgerService>().InsertEntity(urger);
            return FlowRows.ToTask(task, null);
        }

        internal static bool Given(TaskControl control)
        {
            // True only for a control with a non-empty activity list. A control holding just a
            // remark or result counts as not given, and callers fall back to the query.
            return control != null && control.Activities != null && control.Activities.Count > 0;
        }

        private static TaskControl HandOverQuery(string id, string remark, string result)
        {
            TaskRow task = FlowRows.LoadActive(id);
            // The node is copied first so that removing the current executor leaves the definition
            // unchanged.
            TaskActivity node = ProcessDefine.Copy(FlowRows.Define(FlowRows.Flow(task)).Node(task.UnitCode));
            // Removes the first entry equal to the task's executor. If it is not listed, the
            // definition's executors are proposed unchanged.
            node.Executors.Remove(task.ExecutorFullID);
            return new TaskControl() { TaskID = id, Remark = remark, Result = result, Activities = new List<TaskActivity>() { node } };
        }

        /// <summary>
        /// 转交、改派：任务置为转出，同一活动派给控制器（为空时为知会）中的执行者。
        /// </summary>
        private static Task HandOver(string id, string remark, string result, TaskControl control)
        {
            IList<TaskActivity> given = Given(control) ? control.Activities : HandOverQuery(id, remark, result).Activities;
            TaskRow task = FlowRows.LoadActive(id);
            TaskRow flow = FlowRows.Flow(task);
            ProcessDefine define = FlowRows.Define(flow);
            TaskActivity activity = ProcessDefine.Copy(define.Node(task.UnitCode));
            // Executors from all given activities are merged into one copy of the task's own
            // activity, and the activity ids in the control are ignored. A handover therefore
            // always stays on the same activity, and a null executor list counts as empty.
            activity.Executors = given.SelectMany(a => a.Executors ?? new List<string>()).ToList();
            // At least one non-empty executor is required, so a merged list of "" and null throws
            // NO_EXECUTOR. Empty entries next to a valid one stay in the list passed to Dispatch.
            if (activity.Executors.Where(e => !string.IsNullOrEmpty(e)).Count() == 0)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.NO_EXECUTOR, task.UnitCode);
            Actor me = Actor.Current();
            // Closed as Transed, the status BackQueryEx skips when finding where a task came from.
            FlowRows.Close(task, TaskStatus.Transed, remark, result, me);
            return FlowRows.ToTask(task, FlowRows.Dispatch(flow, define, task, new List<TaskActivity>() { activity }, me));
        }
    }
}
