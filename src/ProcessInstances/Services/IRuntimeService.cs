/*
 * Declares the process-instance runtime service, registered as
 * VALRELIO.Workflow.ProcessInstances.Runtime. It is a separate interface from the task-level
 * IRuntimeService in VALRELIO.Workflow.Tasks.Services that the task UI controller calls. Its two
 * operations that return data use the Mandatory transaction type, while its two void operations,
 * which act on instances by process, use Required.
 */
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.EntityService;

using VALRELIO.Workflow.Common;
using static VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType.RuntimeObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.ProcessInstances.Entities;

namespace VALRELIO.Workflow.ProcessInstances.Services {
    [VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    [VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Workflow.ProcessInstances.Runtime", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Metadata)]
    [VALRELIO.Runtime.Core.Loaders.Generated()]
    public interface IRuntimeService : IBusinessService {
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] GetAllTaskStatus(VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType.RuntimeObject.GetAllTaskStatusArgs Args);
        
        /// <summary>
        /// Results come back paged through IPagedList rather than as a plain array, unlike
        /// GetAllTaskStatus.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Runtime.Biz.Service.IPagedList<Workflow.ProcessInstances.Entities.ProcessInstanceQuery> QueryInstance(VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType.RuntimeObject.QueryInstanceArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
        void EndInstanceByProcess(VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs Args);
        
        /// <summary>
        /// Like EndInstanceByProcess it returns nothing, so callers get no count of the instances
        /// it changed.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
        void SetInstanceNewVersionByProcess(VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType.RuntimeObject.SetInstanceNewVersionByProcessArgs Args);
    }
}
