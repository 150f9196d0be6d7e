/*
 * Declares the process-org entity service, registered as VALRELIO.Workflow.Processes.ProcessOrg.
 * It inherits the generic entity operations of IBaseEntityService over ProcessOrg, keyed by a
 * 64-bit id, and adds one Save operation.
 */
using System;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.EntityService;

using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessOrgObject;
using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Processes.Entities;

namespace VALRELIO.Workflow.Processes.Services {
    [VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    [VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Workflow.Processes.ProcessOrg", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Metadata)]
    [VALRELIO.Runtime.Core.Loaders.Generated()]
    public interface IProcessOrgService : IBaseEntityService<System.Int64, ProcessOrg> {
        
        /// <summary>
        /// Save runs under the Required transaction type and reports its outcome only as a bool.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
        bool Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessOrgObject.SaveArgs Args);
    }
}
