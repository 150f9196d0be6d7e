/*
 * Exposes process-version operations as UI actions: paged queries, save, delete, process XML with
 * the next code, path data and PNG images, the status enum, and a code and version for a new
 * process. Most actions resolve IProcessVersionService from ServiceFactory on each call and pass
 * Args through. The two query actions turn the service's paged list into an ExtJsPager built from
 * its entities and total count. GetPriorProcessCode combines IProcessService with
 * IProcessVersionService.
 */
using System;

using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.Core.Loaders;

using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject;
using VALRELIO.Workflow.Processes.Services;
using VALRELIO.Runtime.UI.ExtJS;

namespace VALRELIO.Workflow.Processes.Controllers
{
    [Business("VALRELIO.Workflow.Processes.ProcessVersion", MetadataRuntimeType = MetadataRuntimeType.UIController)]
    [Generated("MetaDataBuilder", Version = "1.0.0.0")]
    [Version(VersionString = "1.0.0.0")]
    public class ProcessVersionUIController : PageUIController
    {
        [UIAction]
        public IWebUIPager Query(QueryArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            // The result is cast to the non-generic IPagedList so that Entities and TotalCount can
            // be read. A result of another type makes tempPagedList null, and the next line then
            // throws.
            var tempPagedList = service.Query(Args) as VALRELIO.Runtime.Biz.Service.IPagedList;
            return new ExtJsPager(tempPagedList.Entities, tempPagedList.TotalCount);
        }

        [UIAction]
        public IWebUIPager QueryAndInstanceCount(QueryArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            // Performs the same paging conversion as Query, over the service's
            // QueryAndInstanceCount result.
            var tempPagedList = service.QueryAndInstanceCount(Args) as VALRELIO.Runtime.Biz.Service.IPagedList;
            return new ExtJsPager(tempPagedList.Entities, tempPagedList.TotalCount);
        }

        [UIAction]
        public ProcessVersionSaveResult Save(SaveArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.Save(Args);
        }

        [UIAction]
        public bool Delete(DeleteArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.Delete(Args);
        }

        [UIAction]
        public GetProcessXmlAndNextCodeResult GetProcessXmlAndNextCode(GetProcessXmlAndNextCodeArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.GetProcessXmlAndNextCode(Args);
        }

        [UIAction]
        public ProcessPathResult[] GetProcessPathWayById(GetProcessPathWayByIdArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.GetProcessPathWayById(Args);
        }

        [UIAction]
        public VALRELIOHttpFile GetProcessPathWayPngById(GetProcessPathWayPngByIdArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.GetProcessPathWayPngById(Args);
        }

        [UIAction]
        public VALRELIOHttpFile GetProcessPngByCode(GetProcessPngByCodeArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.GetProcessPngByCode(Args);
        }

        /// <summary>
        /// The return type is written out in full because only ProcessVersionObject's members are
        /// imported here, through using static, and MetadataObject is not.
        /// </summary>
        [UIAction]
        public  VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] GetAllProcessVersionStatus(GetAllProcessVersionStatusArgs Args)
        {
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            return service.GetAllProcessVersionStatus(Args);
        }

        /// <summary>
        /// Fills a result with a process code and version. When no code is given it first asks
        /// IProcessService for one new code, then asks IProcessVersionService for the next version
        /// of the final code.
        /// </summary>
        [UIAction]
        public PriorProcessResult GetPriorProcessCode(GetPriorProcessCodeArgs Args)
        {
            PriorProcessResult ret = new PriorProcessResult();
            IProcessVersionService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessVersionService>();
            IProcessService processService = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IProcessService>();
            if (string.IsNullOrEmpty(Args.processCode))
            {
                // iNum = 1 requests a single code and [0] takes it. The generated code is also
                // written back into Args.
                Args.processCode = processService.GetNextProcessCode(new VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetNextProcessCodeArgs() { iNum = 1 })[0];
            }

            ret.ProcessCode = Args.processCode;
            // The trace for an empty processCode: code X comes from GetNextProcessCode(...)[0],
            // ProcessCode becomes X, and ProcessVer becomes GetNextProcessVersion for X, element
            // [0].
            ret.ProcessVer = service.GetNextProcessVersion(new VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetNextProcessVersionArgs() { processCode = Args.processCode, iNum = 1 })[0];
            return ret;
        }
    }
}
