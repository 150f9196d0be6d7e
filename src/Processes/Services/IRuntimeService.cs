/*
 * Declares the runtime contract for acting on workflow instances: starting, aborting, pausing,
 * playing, deleting and refreshing them. It derives from IBusinessService rather than an entity
 * service, so it carries no key or entity type. Start, Abort, Pause and Play each have a Query
 * method, marked NewSupported, that returns a TaskControl, and the matching action methods, marked
 * Supports, accept a TaskControl parameter, so the type of one fits the parameter of the other.
 * Most actions come in several addressing forms: by piID; by id, version and data; by entity and
 * data; or, as Real methods, by id, remark and result.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Runtime.Metadata.Common;

namespace VALRELIO.Workflow.Processes.Services
{
    [Version("1.0.0.0")]
    [Generated]
    [Business("VALRELIO.Workflow.Processes.Runtime", MetadataRuntimeType.System)]
    public interface IRuntimeService : IBusinessService
        
    {
        /// <summary>
        /// StartQuery takes the same id, version, name and data as Start and StartEx, which add
        /// only the TaskControl; StartAndAdvance below takes the four values and no TaskControl.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.NewSupported)]
        TaskControl StartQuery(string id, int version, string name, string data);
        /// <summary>
        /// Start returns a string, whereas StartEx, with identical parameters, returns a Task.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supports)]
        string Start(string id, int version, string name, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task StartEx(string id, int version, string name, string data, TaskControl control);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task StartAndAdvance(string id, int version, string name, string data);
        /// <summary>
        /// The id, remark and result taken by AbortQuery match the first three parameters of
        /// RealAbort; PauseQuery and PlayQuery pair with RealPause and RealPlay in the same way.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.NewSupported)]
        TaskControl AbortQuery(string id, string remark, string result);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task Abort(string piID, TaskControl control);
        /// <summary>
        /// The ByData form identifies the instance by id, version and data, and the ByData2 form
        /// below by an entity string and data; Pause, Play, Delete and Refresh follow the same
        /// pattern.
        /// </summary>
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task AbortByData(string id, int version, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task AbortByData2(string entity, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task RealAbort(string id, string remark, string result, TaskControl control);
        [Generated]
        [Transaction(TransactionType.NewSupported)]
        TaskControl PauseQuery(string id, string remark, string result);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task Pause(string piID, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task PauseByData(string id, int version, string data, TaskControl control);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task PauseByData2(string entity, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task RealPause(string id, string remark, string result, TaskControl control);
        [Transaction(TransactionType.NewSupported)]
        [Generated]
        TaskControl PlayQuery(string id, string remark, string result);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task Play(string piID, TaskControl control);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task PlayByData(string id, int version, string data, TaskControl control);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task PlayByData2(string entity, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task RealPlay(string id, string remark, string result, TaskControl control);
        /// <summary>
        /// Delete and Refresh offer only the piID, ByData and ByData2 forms, with no Query or Real
        /// method of their own.
        /// </summary>
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task Delete(string piID, TaskControl control);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task DeleteByData(string id, int version, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task DeleteByData2(string entity, string data, TaskControl control);
        [Transaction(TransactionType.Supports)]
        [Generated]
        Task Refresh(string piID, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task RefreshByData(string id, int version, string data, TaskControl control);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Task RefreshByData2(string entity, string data, TaskControl control);
    }
}
