/*
 * Declares the service contract for templates keyed by Int64: paged querying, deleting, saving,
 * lookup by id, two page-list reads and kind enumeration. Each operation takes one argument object
 * from TemplateObject, and Save is the only one marked Required.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.WorkflowEngines;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;

namespace VALRELIO.Workflow.Processes.Services
{
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.Template", MetadataRuntimeType.System)]
    [Generated]
    public interface ITemplateService : IBaseEntityService
        <System.Int64, 
        VALRELIO.Workflow.Processes.Entities.Template>
    {
        [Transaction(TransactionType.Supports)]
        [Generated]
        IPagedList<VALRELIO.Workflow.Processes.Entities.TemplateQuery> Query(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.QueryArgs Args);
        [Transaction(TransactionType.Supports)]
        [Generated]
        bool Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.DeleteArgs Args);
        /// <summary>
        /// Save returns a long, the same type as the service's Int64 key, rather than a bool or the
        /// saved entity.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        long Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.SaveArgs Args);
        [Transaction(TransactionType.Supports)]
        [Generated]
        TemplateResult GetTemplateById(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetTemplateByIdArgs Args);
        /// <summary>
        /// GetTemplateGridPageList and GetTemplatePageList take separate argument objects and
        /// return different pager types, PagerGridTemplate and PagerTemplate.
        /// </summary>
        [Transaction(TransactionType.Supports)]
        [Generated]
        PagerGridTemplate GetTemplateGridPageList(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetTemplateGridPageListArgs Args);
        [Transaction(TransactionType.Supports)]
        [Generated]
        PagerTemplate GetTemplatePageList(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetTemplatePageListArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        EnumDataType[] GetAllTemplateKind(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetAllTemplateKindArgs Args);
    }
}
