/*
 * Declares the organisation tree business service, registered as VALRELIO.Workflow.Orgs.Tree with
 * the Metadata runtime type. Each of its four operations takes one argument object from the
 * TreeObject nested types and returns an OrgObject array with no paging wrapper. All four carry
 * the Mandatory transaction type, whereas the process-instance and process-org services mark their
 * state-changing operations Required.
 */
using System.Web;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;

using static VALRELIO.Workflow.Biz.Orgs.JsonDataType.TreeObject;

using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.Orgs.Entities;
using VALRELIO.Workflow.Rolepropertys.Entities;

namespace VALRELIO.Workflow.Orgs.Services {
    [VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    [VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Workflow.Orgs.Tree", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Metadata)]
    [VALRELIO.Runtime.Core.Loaders.Generated()]
    public interface ITreeService : IBusinessService {
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Orgs.OrgObject[] GetTreeKinds(VALRELIO.Workflow.Biz.Orgs.JsonDataType.TreeObject.GetTreeKindsArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Orgs.OrgObject[] GetChildren(VALRELIO.Workflow.Biz.Orgs.JsonDataType.TreeObject.GetChildrenArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Orgs.OrgObject[] Find(VALRELIO.Workflow.Biz.Orgs.JsonDataType.TreeObject.FindArgs Args);
        
        /// <summary>
        /// GetLeaderDeptList shares the OrgObject result type with the tree queries, so leader
        /// departments come back in the same shape as tree nodes.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Orgs.OrgObject[] GetLeaderDeptList(VALRELIO.Workflow.Biz.Orgs.JsonDataType.TreeObject.GetLeaderDeptListArgs Args);
    }
}
