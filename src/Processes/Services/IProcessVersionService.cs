/*
 * Declares the service contract for process versions keyed by Int64: paged queries, saving and
 * deleting, XML and next-code lookup, path and image retrieval, status enumeration and
 * version-number checks. Each operation takes one argument object from ProcessVersionObject, and
 * both paged queries accept the same QueryArgs type, differing only in the row type they return.
 * The plain reads are marked Supports, while the path, image and next-version calls are marked
 * Required along with Save and Delete.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Workflow.Processes.Entities;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Runtime.WebUI.Controllers;

namespace VALRELIO.Workflow.Processes.Services
{
    [Generated]
    [Business("VALRELIO.Workflow.Processes.ProcessVersion", MetadataRuntimeType.System)]
    [Version("1.0.0.0")]
    public interface IProcessVersionService : IBaseEntityService
        <System.Int64, 
        VALRELIO.Workflow.Processes.Entities.ProcessVersion>
    {
        [Generated]
        [Transaction(TransactionType.Supports)]
        IPagedList<VALRELIO.Workflow.Processes.Entities.ProcessVersionQuery> Query(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args);
        /// <summary>
        /// Shares its QueryArgs type with Query, so the same argument object yields
        /// ProcessVersionCountQuery rows here instead of ProcessVersionQuery rows.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supports)]
        IPagedList<VALRELIO.Workflow.Processes.Entities.ProcessVersionCountQuery> QueryAndInstanceCount(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args);
        /// <summary>
        /// Save returns a ProcessVersionSaveResult object, not a bool or key like the other writes
        /// here.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        ProcessVersionSaveResult Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.SaveArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        bool Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.DeleteArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        GetProcessXmlAndNextCodeResult GetProcessXmlAndNextCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeArgs Args);
        /// <summary>
        /// GetProcessPathWayById returns path data as ProcessPathResult entries, while the next two
        /// return a VALRELIOHttpFile, one looked up by id and one by process code.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        ProcessPathResult[] GetProcessPathWayById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPathWayByIdArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        VALRELIOHttpFile GetProcessPathWayPngById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPathWayPngByIdArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        VALRELIOHttpFile GetProcessPngByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPngByCodeArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        EnumDataType[] GetAllProcessVersionStatus(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetAllProcessVersionStatusArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        ProcessVersion GetProcessVersionByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessVersionByCodeArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        bool IsRepeatProcessVersion(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.IsRepeatProcessVersionArgs Args);
        /// <summary>
        /// GetNextProcessVersion returns an int array, whereas IsRepeatProcessVersion above answers
        /// with a bool; this one is marked Required rather than Supports.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        int[] GetNextProcessVersion(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetNextProcessVersionArgs Args);
    }
}
