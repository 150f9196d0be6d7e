/*
 * Declares the service contract for process records keyed by Int64: paged querying, deletion,
 * deployment and disabling, code and name lookups, and status reads, on top of the generic entity
 * operations inherited from IBaseEntityService. Each operation takes a single argument object
 * resolved through the static imports. The Get, Query and IsRepeat reads are marked Supports,
 * while deleting, deploying, disabling, ProcessUnUpSet and the kind updates are marked Required.
 * Deploying and disabling each appear twice: as a CheckAnd call that returns a result object, and
 * as a plain call that returns only a bool.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Workflow.Processes.Entities;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject;
using VALRELIO.Runtime.WebUI.Controllers;

namespace VALRELIO.Workflow.Processes.Services
{
    /// <summary>
    /// The Business key string and MetadataRuntimeType.System tie this contract to its runtime
    /// metadata, and the generic arguments fix the key type to Int64 and the entity type to
    /// Process.
    /// </summary>
    [Business("VALRELIO.Workflow.Processes.Process", MetadataRuntimeType.System)]
    [Generated]
    [Version("1.0.0.0")]
    public interface IProcessService : IBaseEntityService
        <System.Int64, 
        VALRELIO.Workflow.Processes.Entities.Process>
    {
        [Generated]
        [Transaction(TransactionType.Supports)]
        IPagedList<VALRELIO.Workflow.Processes.Entities.ProcessQuery> Query(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        bool Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DeleteArgs Args);
        /// <summary>
        /// CheckAndDeploy returns a structured CheckAndDeployResult, whereas Deploy below takes a
        /// DeployOption and reports only a bool; CheckAndDisable and Disable are paired the same
        /// way.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        CheckAndDeployResult CheckAndDeploy(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        bool Deploy(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DeployOption Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        CheckAndDisableResult CheckAndDisable(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        bool Disable(DisableOption data);
        [Generated]
        [Transaction(TransactionType.Supports)]
        EnumDataType[] GetAllProcessStatus(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetAllProcessStatusArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        Process GetProcessByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        string GetProcessNameById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessNameByIdArgs Args);
        [Transaction(TransactionType.Supports)]
        [Generated]
        bool IsRepeatProcessCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.IsRepeatProcessCodeArgs Args);
        /// <summary>
        /// GetNextProcessCode returns an array of codes rather than a single value, while
        /// IsRepeatProcessCode above answers only with a bool.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supports)]
        string[] GetNextProcessCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetNextProcessCodeArgs Args);
        [Generated]
        [Transaction(TransactionType.Supports)]
        QueryEnabledProcessResult[] QueryEnabledProcess(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        bool ProcessUnUpSet(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.ProcessUnUpSetArgs Args);
        /// <summary>
        /// UpdateProcessKind and DeleteProcessByKind return void, so they give the caller no
        /// success flag, unlike Delete and ProcessUnUpSet, which return bool.
        /// </summary>
        [Transaction(TransactionType.Required)]
        [Generated]
        void UpdateProcessKind(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.UpdateProcessKindArgs Args);
        [Transaction(TransactionType.Required)]
        [Generated]
        void DeleteProcessByKind(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DeleteProcessByKindArgs Args);
        /// <summary>
        /// GetProcessStatusByCode returns one result, while GetProcessStatusByBiz below returns an
        /// array of results.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supports)]
        GetProcessStatusByCodeResult GetProcessStatusByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByCodeArgs Args);
        [Transaction(TransactionType.Supports)]
        [Generated]
        GetProcessStatusByBizResult[] GetProcessStatusByBiz(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizArgs Args);
    }
}
