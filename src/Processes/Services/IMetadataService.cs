/*
 * Declares a metadata lookup service, registered as VALRELIO.Workflow.Processes.Metadata, that
 * serves entities, their properties, events and operations, pages and their states, and business
 * components. Every one of its thirteen operations takes a single argument object from the
 * MetadataObject nested types and carries the Mandatory transaction type. Four lookups come as
 * list and singular pairs, and both forms of each pair return SimpleEntity arrays. The entity and
 * page lookups instead pair a listing that returns a PagerSimpleEntity with a full-name lookup
 * that returns one SimpleEntity.
 */
using VALRELIO.Runtime.Biz.Metadata.Trees;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.EntityService;

using VALRELIO.Runtime.Common.DataAccess;

using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Processes.ProcessDef;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Processes.Services;

namespace VALRELIO.Workflow.Processes.Services {
    [VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    [VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Workflow.Processes.Metadata", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Metadata)]
    [VALRELIO.Runtime.Core.Loaders.Generated()]
    public interface IMetadataService : IBusinessService {
        
        /// <summary>
        /// Returns one PagerSimpleEntity wrapper rather than an array, the same result shape as
        /// GetAllPageList.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.PagerSimpleEntity GetAllEntitysList(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetAllEntitysListArgs Args);
        
        /// <summary>
        /// Yields a single SimpleEntity, the only entity lookup here that returns neither an array
        /// nor a pager.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity GetEntityByFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetEntityByFullNameArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPropertiesListByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPropertiesListByEntityFullNameArgs Args);
        
        /// <summary>
        /// Despite the singular name, the result is a SimpleEntity array, so callers must cope with
        /// zero or several elements, just as with GetPropertiesListByEntityFullName.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPropertyByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPropertyByEntityFullNameArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetEventsListByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetEventsListByEntityFullNameArgs Args);
        
        /// <summary>
        /// Has the same array-returning shape as its list counterpart above, so the result may hold
        /// any number of elements.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetEventByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetEventByEntityFullNameArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetOperationsListByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetOperationsListByEntityFullNameArgs Args);
        
        /// <summary>
        /// Also returns an array despite the singular name, matching
        /// GetOperationsListByEntityFullName.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetOperationByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetOperationByEntityFullNameArgs Args);
        
        /// <summary>
        /// The page listing mirrors the entity listing and returns one PagerSimpleEntity per call.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.PagerSimpleEntity GetAllPageList(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetAllPageListArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity GetPageByFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPageByFullNameArgs Args);
        
        /// <summary>
        /// Page-state lookups follow the property, event and operation pattern, with the list and
        /// singular forms both returning SimpleEntity arrays.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPageStateListByPageFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPageStateListByPageFullNameArgs Args);
        
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPageStateByPageFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPageStateByPageFullNameArgs Args);
        
        /// <summary>
        /// This is the only operation that returns a BizComponent rather than a SimpleEntity-based
        /// result.
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.Generated()]
        [Transaction(VALRELIO.Runtime.Metadata.Common.TransactionType.Mandatory)]
        VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.BizComponent GetBizComponent(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetBizComponentArgs Args);
    }
}
