/*
 * Exposes the process-instance runtime operations as UI actions: listing task statuses, paging the
 * instances of a process, ending running instances, and moving instances to another process code
 * and version. Each action looks up IRuntimeService through ServiceFactory on every call, passes
 * its argument object through unchanged and returns whatever the service returns.
 */
using System;

using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.Core.Loaders;

using VALRELIO.Workflow.ProcessInstances.Services;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.ProcessInstances.Entities;
using VALRELIO.Workflow.Biz.Processes.JsonDataType;
using VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType;

namespace VALRELIO.Workflow.ProcessInstances.Controllers
{
    [Generated("MetaDataBuilder", Version = "1.0.0.0")]
    [Business("VALRELIO.Workflow.ProcessInstances.Runtime", MetadataRuntimeType = MetadataRuntimeType.UIController)]
    [Version(VersionString = "1.0.0.0")]
    public class RuntimeUIController : PageUIController
    {

        [UIAction]
        public MetadataObject.EnumDataType[] GetAllTaskStatus(RuntimeObject.GetAllTaskStatusArgs Args)
        {
            IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            return service.GetAllTaskStatus(Args);
        }

        /// <summary>
        /// The paged list goes back as is. ProcessVersionUIController, by contrast, wraps its lists
        /// in an ExtJsPager.
        /// </summary>
        [UIAction]
        public VALRELIO.Runtime.Biz.Service.IPagedList<ProcessInstanceQuery> QueryInstance(RuntimeObject.QueryInstanceArgs Args)
        {
            IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            return service.QueryInstance(Args);
        }

        /// <summary>
        /// Ends instances given by an ID list, or by process code and versions. It returns nothing,
        /// so callers get no count of the instances that were aborted.
        /// </summary>
        [UIAction]
        public void EndInstanceByProcess(RuntimeObject.EndInstanceByProcessArgs Args)
        {
            IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            service.EndInstanceByProcess(Args);
        }

        [UIAction]
        public void SetInstanceNewVersionByProcess(RuntimeObject.SetInstanceNewVersionByProcessArgs Args)
        {
            IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            service.SetInstanceNewVersionByProcess(Args);
        }

    }
}
