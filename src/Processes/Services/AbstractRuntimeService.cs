/*
 * Declares the runtime operations on process instances as protected abstract methods and exposes
 * each one through an explicit IRuntimeService implementation that forwards its arguments
 * unchanged, so callers holding the interface reach the subclass override. Abort, pause and play
 * each have several forms: a query form returning a TaskControl, a form taking a process-instance
 * ID, and two lookup forms keyed by an ID and version or by an entity name, each with a data
 * string. They also have a Real form taking remark and result. Delete and refresh have only the ID
 * and lookup forms, and start has its own four variants. The base also reports the fixed runtime
 * metadata name.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using System;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Workflow.Tasks;

    [GeneratedAttribute, Version("1.0.0.0")]
    public abstract class AbstractRuntimeService : VALRELIOService, IRuntimeService, IBusinessService, VALRELIO.Runtime.Biz.Service.IStronglyTypedService, VALRELIO.Runtime.Biz.Service.IService
    {
        protected AbstractRuntimeService()
        {
        }

        /// <summary>
        /// Same string RuntimeService passes to its Business attribute; GetMetadataName below
        /// returns it.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Runtime";

        protected override string GetMetadataName()
        {
            return METADATA_NAME;
        }

        /// <summary>
        /// Start family: StartQuery yields a TaskControl for the given process ID and version
        /// without taking a control argument, Start returns a string while StartEx returns the
        /// Task, and StartAndAdvance takes no TaskControl at all.
        /// </summary>
        [GeneratedAttribute]
        protected abstract TaskControl StartQuery(string id, int version, string name, string data);

        [GeneratedAttribute]
        protected abstract string Start(string id, int version, string name, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task StartEx(string id, int version, string name, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task StartAndAdvance(string id, int version, string name, string data);

        /// <summary>
        /// Abort family. AbortQuery, PauseQuery and PlayQuery share the (id, remark, result) shape
        /// and return TaskControl; the other members of each family return Task and take a
        /// TaskControl as their last argument.
        /// </summary>
        [GeneratedAttribute]
        protected abstract TaskControl AbortQuery(string id, string remark, string result);

        [GeneratedAttribute]
        protected abstract Task Abort(string piID, TaskControl control);

        /// <summary>
        /// Lookup variant keyed by an ID, a version and a data string; the ByData2 form keys by an
        /// entity name and data instead. The same pair exists for pause, play, delete and refresh.
        /// </summary>
        [GeneratedAttribute]
        protected abstract Task AbortByData(string id, int version, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task AbortByData2(string entity, string data, TaskControl control);

        /// <summary>
        /// The Real variant carries remark and result along with the control, unlike Abort, which
        /// takes only a process-instance ID.
        /// </summary>
        [GeneratedAttribute]
        protected abstract Task RealAbort(string id, string remark, string result, TaskControl control);

        [GeneratedAttribute]
        protected abstract TaskControl PauseQuery(string id, string remark, string result);

        [GeneratedAttribute]
        protected abstract Task Pause(string piID, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task PauseByData(string id, int version, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task PauseByData2(string entity, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task RealPause(string id, string remark, string result, TaskControl control);

        [GeneratedAttribute]
        protected abstract TaskControl PlayQuery(string id, string remark, string result);

        [GeneratedAttribute]
        protected abstract Task Play(string piID, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task PlayByData(string id, int version, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task PlayByData2(string entity, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task RealPlay(string id, string remark, string result, TaskControl control);

        /// <summary>
        /// Delete and refresh have no query or Real variant, only the ID form and the two lookup
        /// forms.
        /// </summary>
        [GeneratedAttribute]
        protected abstract Task Delete(string piID, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task DeleteByData(string id, int version, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task DeleteByData2(string entity, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task Refresh(string piID, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task RefreshByData(string id, int version, string data, TaskControl control);

        [GeneratedAttribute]
        protected abstract Task RefreshByData2(string entity, string data, TaskControl control);

        /// <summary>
        /// Explicit interface implementations start here. Each is reachable only through an
        /// IRuntimeService reference, forwards all arguments unchanged to the protected abstract
        /// member of the same name and returns its result. Adding an interface member therefore
        /// needs both an abstract declaration and a forwarder.
        /// </summary>
        [GeneratedAttribute]
        TaskControl IRuntimeService.StartQuery(string id, int version, string name, string data)
        {
            return this.StartQuery(id, version, name, data);
        }

        /// <summary>
        /// The string returned is whatever the override produces; in RuntimeService it is the
        /// FlowID of the started task.
        /// </summary>
        [GeneratedAttribute]
        string IRuntimeService.Start(string id, int version, string name, string data, TaskControl control)
        {
            return this.Start(id, version, name, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.StartEx(string id, int version, string name, string data, TaskControl control)
        {
            return this.StartEx(id, version, name, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.StartAndAdvance(string id, int version, string name, string data)
        {
            return this.StartAndAdvance(id, version, name, data);
        }

        [GeneratedAttribute]
        TaskControl IRuntimeService.AbortQuery(string id, string remark, string result)
        {
            return this.AbortQuery(id, remark, result);
        }

        [GeneratedAttribute]
        Task IRuntimeService.Abort(string piID, TaskControl control)
        {
            return this.Abort(piID, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.AbortByData(string id, int version, string data, TaskControl control)
        {
            return this.AbortByData(id, version, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.AbortByData2(string entity, string data, TaskControl control)
        {
            return this.AbortByData2(entity, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.RealAbort(string id, string remark, string result, TaskControl control)
        {
            return this.RealAbort(id, remark, result, control);
        }

        [GeneratedAttribute]
        TaskControl IRuntimeService.PauseQuery(string id, string remark, string result)
        {
            return this.PauseQuery(id, remark, result);
        }

        [GeneratedAttribute]
        Task IRuntimeService.Pause(string piID, TaskControl control)
        {
            return this.Pause(piID, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.PauseByData(string id, int version, string data, TaskControl control)
        {
            return this.PauseByData(id, version, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.PauseByData2(string entity, string data, TaskControl control)
        {
            return this.PauseByData2(entity, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.RealPause(string id, string remark, string result, TaskControl control)
        {
            return this.RealPause(id, remark, result, control);
        }

        [GeneratedAttribute]
        TaskControl IRuntimeService.PlayQuery(string id, string remark, string result)
        {
            return this.PlayQuery(id, remark, result);
        }

        [GeneratedAttribute]
        Task IRuntimeService.Play(string piID, TaskControl control)
        {
            return this.Play(piID, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.PlayByData(string id, int version, string data, TaskControl control)
        {
            return this.PlayByData(id, version, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.PlayByData2(string entity, string data, TaskControl control)
        {
            return this.PlayByData2(entity, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.RealPlay(string id, string remark, string result, TaskControl control)
        {
            return this.RealPlay(id, remark, result, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.Delete(string piID, TaskControl control)
        {
            return this.Delete(piID, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.DeleteByData(string id, int version, string data, TaskControl control)
        {
            return this.DeleteByData(id, version, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.DeleteByData2(string entity, string data, TaskControl control)
        {
            return this.DeleteByData2(entity, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.Refresh(string piID, TaskControl control)
        {
            return this.Refresh(piID, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.RefreshByData(string id, int version, string data, TaskControl control)
        {
            return this.RefreshByData(id, version, data, control);
        }

        [GeneratedAttribute]
        Task IRuntimeService.RefreshByData2(string entity, string data, TaskControl control)
        {
            return this.RefreshByData2(entity, data, control);
        }
    }
}
