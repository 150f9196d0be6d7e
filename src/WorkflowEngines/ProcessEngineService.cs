/*
 * Runs instance-level lifecycle operations over task rows: start, abort, pause, resume and
 * refresh. Each operation loads the flow row and the relevant task rows through FlowRows, sets
 * task statuses and saves each row with UpdateEntity. It then sets the flow's own status and
 * builds the returned Task. The query methods only build a TaskControl listing the activities and
 * executors an operation would touch. The matching operation either takes a caller-supplied
 * control or works out the same list itself. Stop is internal so the task service can abort the
 * instance that owns a task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;
using Task = VALRELIO.Workflow.Tasks.Task;
using TaskRow = VALRELIO.Workflow.Tasks.Entities.Task;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 流程服务：启动流程实例，中止、暂停、恢复和刷新流程实例。
    /// </summary>
    public interface IProcessEngineService
    {
        TaskControl StartQueryEx(string id, int version, string name, string data);

        Task StartEx(string id, int version, string name, string data, TaskControl control);

        Task StartAndAdvance(string id, int version, TaskControl control, string name, string data);

        TaskControl AbortQueryEx(string id, string remark, string result);

        Task Abort(string piID, TaskControl control, string[] args);

        Task RealAbortEx(string id, string remark, string result, TaskControl control);

        Task RealAbortEx(string id);

        TaskControl PauseQueryEx(string id, string remark, string result);

        Task Pause(string piID, TaskControl control, string[] args);

        Task RealPauseEx(string id, string remark, string result, TaskControl control);

        TaskControl PlayQueryEx(string id, string remark, string result);

        Task Play(string piID, TaskControl control, string[] args);

        Task RealPlayEx(string id, string remark, string result, TaskControl control);

        Task Refresh(string piID, TaskControl control, string[] args);
    }

    /// <summary>
    /// Holds no fields; every call reads and writes its state through stored rows.
    /// </summary>
    internal class ProcessEngineService : IProcessEngineService
    {
        /// <summary>
        /// 启动知会：流程的版本（未给出时为已发布版本）和开始事件之后的活动及其执行者。
        /// </summary>
        public TaskControl StartQueryEx(string id, int version, string name, string data)
        {
            // The definition is parsed again on each call from the version row's Define text.
            ProcessVersion processVersion = FlowRows.Version(id, version);
            ProcessDefine define = ProcessDefine.Parse(id, processVersion.Define);
            return new TaskControl()
            {
                ProcessCode = id,
                ProcessVersion = processVersion.ProcessVer,
                Name = name,
                Data = data,
                Activities = define.Next(define.Start.ID, "")
            };
        }

        /// <summary>
        /// 启动：流程行、已结束的开始行，以及控制器（为空时为启动知会）中每个活动的每个执行者一个运行中的任务。
        /// </summary>
        public Task StartEx(string id, int version, string name, string data, TaskControl control)
        {
            ProcessVersion processVersion = FlowRows.Version(id, version);
            ProcessDefine define = ProcessDefine.Parse(id, processVersion.Define);
            TaskActivity start = define.Start;
            // A control with at least one activity overrides routing. A null or empty control
            // falls back to the same list that StartQueryEx returns.
            IList<TaskActivity> activities = TaskEngineService.Given(control) ? control.Activities : define.Next(start.ID, "");
            Actor creator = Actor.Current();
            // The flow row comes first so that the start row can be created under flow.ID.
            TaskRow flow = FlowRows.NewFlow(processVersion, name, data, creator);
            TaskRow startRow = FlowRows.NewTask(flow, define, flow.ID, start, creator.FullID, creator);
            // The start row is stamped as opened at its creation time, then closed at once as
            // Finished by the creator.
            startRow.OpenTime = startRow.CreateTime;
            FlowRows.Close(startRow, TaskStatus.Finished, null, null, creator);
            // The closed start row is passed as the parent of the first dispatched tasks.
            List<TaskRow> created = FlowRows.Dispatch(flow, define, startRow, activities, creator);
            return FlowRows.ToTask(flow, created);
        }

        /// <summary>
        /// 启动并推进第一批人工任务（推进按控制器，为空时按知会）。
        /// </summary>
        public Task StartAndAdvance(string id, int version, TaskControl control, string name, string data)
        {
            // The instance itself always starts with the notified routing. The control given here
            // only steers the advance of each first user task.
            Task started = StartEx(id, version, name, data, null);
            // The result keeps the started instance's IDs. Its children are only the tasks
            // produced by the advances, not the ones dispatched at start.
            Task result = new Task() { ID = started.ID, FlowID = started.FlowID };
            ITaskEngineService tasks = WorkflowServiceFactory.GetWorkflowService(false).GetTaskService();
            // Each first-level user task is advanced with empty remark and result. With a null
            // control this again follows unconditional flows only, and with a non-empty control
            // the same activities are dispatched once per user task.
            foreach (Task child in started.Children)
                if (child.UserTask)
                    foreach (Task next in tasks.AdvanceEx(child.ID, "", "", control).Children)
                        result.Children.Add(next);
            return result;
        }

        public TaskControl AbortQueryEx(string id, string remark, string result)
        {
            // Lists Open tasks, the same set Stop changes when aborting.
            return Query(id, remark, result, FlowRows.Open);
        }

        public Task Abort(string piID, TaskControl control, string[] args)
        {
            // The control supplies the remark and result written on the flow row; args play no
            // part.
            return Stop(piID, TaskStatus.Aborted, control);
        }

        /// <summary>
        /// 中止流程实例：流程行和未结束的任务置为终止（可由恢复继续运行）。
        /// </summary>
        public Task RealAbortEx(string id, string remark, string result, TaskControl control)
        {
            // Only remark and result are passed on. Any activities in the control have no effect
            // on Stop.
            return Stop(id, TaskStatus.Aborted, new TaskControl() { Remark = remark, Result = result });
        }

        public Task RealAbortEx(string id)
        {
            return RealAbortEx(id, null, null, null);
        }

        public TaskControl PauseQueryEx(string id, string remark, string result)
        {
            // Lists Active tasks, the same set Stop changes when pausing.
            return Query(id, remark, result, FlowRows.Active);
        }

        public Task Pause(string piID, TaskControl control, string[] args)
        {
            return Stop(piID, TaskStatus.Paused, control);
        }

        /// <summary>
        /// 暂停运行中的流程实例及其任务。
        /// </summary>
        public Task RealPauseEx(string id, string remark, string result, TaskControl control)
        {
            return Stop(id, TaskStatus.Paused, new TaskControl() { Remark = remark, Result = result });
        }

        public TaskControl PlayQueryEx(string id, string remark, string result)
        {
            // Lists tasks in Paused or Aborted status, the set Resume puts back to Running.
            return Query(id, remark, result, TaskStatus.Paused, TaskStatus.Aborted);
        }

        public Task Play(string piID, TaskControl control, string[] args)
        {
            return Resume(piID, control);
        }

        /// <summary>
        /// 恢复暂停或中止的流程实例：流程行和被暂停、中止的任务重新运行。
        /// </summary>
        public Task RealPlayEx(string id, string remark, string result, TaskControl control)
        {
            return Resume(id, new TaskControl() { Remark = remark, Result = result });
        }

        /// <summary>
        /// 刷新：按流程行当前的流程版本重读定义，更新未结束任务的流程版本和活动名称。
        /// </summary>
        public Task Refresh(string piID, TaskControl control, string[] args)
        {
            // The flow keeps its recorded version number. Refresh re-reads that version's
            // definition and name rather than choosing another version.
            TaskRow flow = FlowRows.Flow(FlowRows.Load(piID));
            ProcessVersion version = FlowRows.Version(flow.ProcessCode, flow.ProcessVersion);
            ProcessDefine define = ProcessDefine.Parse(flow.ProcessCode, version.Define);
            IList<TaskRow> tasks = FlowRows.TasksOf(flow, FlowRows.Open);
            foreach (TaskRow task in tasks)
            {
                task.ProcessCode = flow.ProcessCode;
                task.ProcessVersion = flow.ProcessVersion;
                task.ProcessName = version.ProcessName.Value;
                // A task whose activity id no longer appears in the definition keeps its old
                // UnitName instead of failing in Node.
                if (define.Contains(task.UnitCode))
                    task.UnitName = define.Node(task.UnitCode).Name;
                FlowRows.Tasks.UpdateEntity(task);
            }
            return FlowRows.ToTask(flow, tasks);
        }

        private static TaskControl Query(string id, string remark, string result, params TaskStatus[] statuses)
        {
            TaskRow flow = FlowRows.Flow(FlowRows.Load(id));
            // TaskID holds the id given to the query, which is passed to FlowRows.Load.
            return new TaskControl() { TaskID = id, Remark = remark, Result = result, Activities = FlowRows.Activities(FlowRows.TasksOf(flow, statuses)) };
        }

        /// <summary>
        /// 中止（运行或暂停的实例）或暂停（运行中的实例）。
        /// </summary>
        internal static Task Stop(string id, TaskStatus status, TaskControl control)
        {
            TaskRow flow = FlowRows.Flow(FlowRows.Load(id));
            // Pausing needs a Running instance, while aborting accepts Running or Paused. For
            // example, a Paused instance can be aborted but not paused again, and a Finished
            // instance fails both.
            bool allowed = status == TaskStatus.Paused ? flow.Status == TaskStatus.Running
                : flow.Status == TaskStatus.Running || flow.Status == TaskStatus.Paused;
            if (!allowed)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.INSTANCE_STATUS, flow.ID, flow.Status);
            // Pausing changes Active tasks and aborting changes Open ones. Tasks are only given a
            // new status, not closed, so Resume can set them Running again.
            IList<TaskRow> tasks = FlowRows.TasksOf(flow, status == TaskStatus.Paused ? FlowRows.Active : FlowRows.Open);
            foreach (TaskRow task in tasks)
            {
                task.Status = status;
                FlowRows.Tasks.UpdateEntity(task);
            }
            // With a null control, the flow status is set with no remark or result.
            FlowRows.SetFlowStatus(flow, status, control == null ? null : control.Remark, control == null ? null : control.Result);
            return FlowRows.ToTask(flow, tasks);
        }

        private static Task Resume(string id, TaskControl control)
        {
            TaskRow flow = FlowRows.Flow(FlowRows.Load(id));
            // Only Paused or Aborted instances can resume; any other status throws
            // INSTANCE_STATUS.
            if (flow.Status != TaskStatus.Paused && flow.Status != TaskStatus.Aborted)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.INSTANCE_STATUS, flow.ID, flow.Status);
            // Both statuses are collected whichever operation stopped the instance. A task aborted
            // directly by TaskEngineService.RealAbortEx therefore runs again too.
            IList<TaskRow> tasks = FlowRows.TasksOf(flow, TaskStatus.Paused, TaskStatus.Aborted);
            foreach (TaskRow task in tasks)
            {
                task.Status = TaskStatus.Running;
                // EndTime is cleared so a rerun task no longer carries an end time.
                task.Set(TaskRow.P_EndTime, null);
                FlowRows.Tasks.UpdateEntity(task);
            }
            FlowRows.SetFlowStatus(flow, TaskStatus.Running, control == null ? null : control.Remark, control == null ? null : control.Result);
            return FlowRows.ToTask(flow, tasks);
        }
    }
}
