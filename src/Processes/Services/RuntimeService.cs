/*
 * Implements the runtime operations by delegating to the process and task-repository services of a
 * workflow service obtained once per instance from WorkflowServiceFactory. ID-based operations go
 * straight to the process service. The lookup variants first ask the task repository for matching
 * flow IDs, act on the first ID only and return null when none are found. Play lookups search
 * aborted flows while all other lookups search active ones. Delete and Refresh always return null,
 * so their lookup variants do too.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Workflow.Tasks;
    using VALRELIO.Workflow.WorkflowEngines.Service;

    [Business("VALRELIO.Workflow.Processes.Runtime", MetadataRuntimeType.Service)]
    public class RuntimeService : AbstractRuntimeService
    {
        /// <summary>
        /// Created with each RuntimeService instance and shared by every method except
        /// StartAndAdvance, which fetches its own.
        /// </summary>
        private IWorkflowService _service = WorkflowServiceFactory.GetWorkflowService(false);

        [GeneratedAttribute]
        protected override TaskControl StartQuery(string id, int version, string name, string data)
        {
            return _service.GetProcessService().StartQueryEx(id, version, name, data);
        }

        [GeneratedAttribute]
        protected override string Start(string id, int version, string name, string data, TaskControl control)
        {
            // Start is StartEx reduced to the started task's FlowID.
            var task = _service.GetProcessService().StartEx(id, version, name, data, control);
            return task.FlowID;
        }

        [GeneratedAttribute]
        protected override Task StartEx(string id, int version, string name, string data, TaskControl control)
        {
            return _service.GetProcessService().StartEx(id, version, name, data, control);
        }

        [GeneratedAttribute]
        protected override Task StartAndAdvance(string id, int version, string name, string data)
        {
            // Fetches a fresh workflow service instead of using _service, with the same false
            // argument, and passes null as the argument between version and name.
            var service = WorkflowServiceFactory.GetWorkflowService(false);
            return service.GetProcessService().StartAndAdvance(id, version, null, name, data);
        }

        [GeneratedAttribute]
        protected override TaskControl AbortQuery(string id, string remark, string result)
        {
            return _service.GetProcessService().AbortQueryEx(id, remark, result);
        }

        [GeneratedAttribute]
        protected override Task Abort(string piID, TaskControl control)
        {
            // Abort, Pause, Play and Refresh all pass an empty string array as the last argument
            // to the process service.
            return _service.GetProcessService().Abort(piID, control, new string[0]);
        }

        [GeneratedAttribute]
        protected override Task AbortByData(string id, int version, string data, TaskControl control)
        {
            // Only the first matching flow is aborted: if two active flows come back for the same
            // data, just flows[0] is aborted and the second is left as it is. An empty result
            // yields null rather than a Task.
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(id, version, data);
            if (flows.Length > 0)
            {
                return Abort(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task AbortByData2(string entity, string data, TaskControl control)
        {
            // Same as AbortByData, but the lookup is keyed by entity name and data, with no
            // version.
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(entity, data);
            if (flows.Length > 0)
            {
                return Abort(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task RealAbort(string id, string remark, string result, TaskControl control)
        {
            // Real variants hand remark and result to the process service's Ex methods together
            // with the control.
            return _service.GetProcessService().RealAbortEx(id, remark, result, control);
        }

        [GeneratedAttribute]
        protected override TaskControl PauseQuery(string id, string remark, string result)
        {
            return _service.GetProcessService().PauseQueryEx(id, remark, result);
        }

        [GeneratedAttribute]
        protected override Task Pause(string piID, TaskControl control)
        {
            return _service.GetProcessService().Pause(piID, control, new string[0]);
        }

        [GeneratedAttribute]
        protected override Task PauseByData(string id, int version, string data, TaskControl control)
        {
            // Pause lookup follows AbortByData: it searches active flows, acts on the first match
            // only and returns null when none are found.
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(id, version, data);
            if (flows.Length > 0)
            {
                return Pause(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task PauseByData2(string entity, string data, TaskControl control)
        {
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(entity, data);
            if (flows.Length > 0)
            {
                return Pause(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task RealPause(string id, string remark, string result, TaskControl control)
        {
            return _service.GetProcessService().RealPauseEx(id, remark, result, control);
        }

        [GeneratedAttribute]
        protected override TaskControl PlayQuery(string id, string remark, string result)
        {
            return _service.GetProcessService().PlayQueryEx(id, remark, result);
        }

        [GeneratedAttribute]
        protected override Task Play(string piID, TaskControl control)
        {
            return _service.GetProcessService().Play(piID, control, new string[0]);
        }

        [GeneratedAttribute]
        protected override Task PlayByData(string id, int version, string data, TaskControl control)
        {
            // Unlike the other lookups, this one searches aborted flow IDs. An instance that is
            // still active is not found here, and the call returns null.
            string[] flows = _service.GetTaskRepositoryService().GetAbortedFlowID(id, version, data);
            if (flows.Length > 0)
            {
                return Play(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task PlayByData2(string entity, string data, TaskControl control)
        {
            string[] flows = _service.GetTaskRepositoryService().GetAbortedFlowID(entity, data);
            if (flows.Length > 0)
            {
                return Play(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task RealPlay(string id, string remark, string result, TaskControl control)
        {
            return _service.GetProcessService().RealPlayEx(id, remark, result, control);
        }

        [GeneratedAttribute]
        protected override Task Delete(string piID, TaskControl control)
        {
            // Deletion goes through the task repository, not the process service, with true as the
            // second argument; no Task is produced, so callers always get null.
            _service.GetTaskRepositoryService().DeleteTask(piID, true);
            return null;
        }

        [GeneratedAttribute]
        protected override Task DeleteByData(string id, int version, string data, TaskControl control)
        {
            // Looks up active flows, so deleting by data reaches only a running instance. The
            // result is null in every case because Delete returns null.
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(id, version, data);
            if (flows.Length > 0)
            {
                return Delete(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task DeleteByData2(string entity, string data, TaskControl control)
        {
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(entity, data);
            if (flows.Length > 0)
            {
                return Delete(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task Refresh(string piID, TaskControl control)
        {
            // The process service's return value is discarded and null is returned.
            _service.GetProcessService().Refresh(piID, control, new string[0]);
            return null;
        }

        [GeneratedAttribute]
        protected override Task RefreshByData(string id, int version, string data, TaskControl control)
        {
            // Always null, because Refresh returns null even when a flow is found.
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(id, version, data);
            if (flows.Length > 0)
            {
                return Refresh(flows[0], control);
            }
            return null;
        }

        [GeneratedAttribute]
        protected override Task RefreshByData2(string entity, string data, TaskControl control)
        {
            string[] flows = _service.GetTaskRepositoryService().GetActiveFlowID(entity, data);
            if (flows.Length > 0)
            {
                return Refresh(flows[0], control);
            }
            return null;
        }
    }
}
