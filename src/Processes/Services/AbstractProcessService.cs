/*
 * Declares an abstract entity service for Process records keyed by a 64-bit id, built on
 * BaseEntityService. Each IProcessService member is implemented explicitly and forwards its
 * argument unchanged to a protected abstract method with the same name and signature. A concrete
 * subclass supplies every operation by overriding those methods, and interface callers reach the
 * override through the forwarder. The class keeps no state of its own beyond what the base
 * constructor receives, so there is no call order to follow.
 */
using System;
using System.Web;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Metadata.Core;
using VALRELIO.Runtime.Metadata.MetaTypes;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Metadata.MetaObjects;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject;

using VALRELIO.Workflow.Processes.Entities;

namespace VALRELIO.Workflow.Processes.Services
{
    [global::VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
    [global::VALRELIO.Runtime.Core.Loaders.Generated]
	public abstract class AbstractProcessService : BaseEntityService<System.Int64, Process>, VALRELIO.Workflow.Processes.Services.IProcessService
	{
	    #region --ServiceMetadata--
		/// <summary>
		/// Metadata name of the process entity; it is protected so subclasses can use the same
		/// string.
		/// </summary>
		protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Process";
		
        /// <summary>
        /// Returns one page of ProcessQuery rows; the paging and filtering come from QueryArgs as
        /// the override reads them.
        /// </summary>
        [Generated]
		protected abstract IPagedList<ProcessQuery> Query(QueryArgs Args);
		
        [Generated]
		protected abstract bool Delete(DeleteArgs Args);
		
        /// <summary>
        /// Returns a result object, while Deploy below only reports success as a bool.
        /// </summary>
        [Generated]
		protected abstract CheckAndDeployResult CheckAndDeploy(CheckAndDeployArgs Args);
		
        [Generated]
		protected abstract bool Deploy(DeployOption Args);
		
        /// <summary>
        /// Pairs with Disable the same way CheckAndDeploy pairs with Deploy: one returns a result
        /// object, the other a bool.
        /// </summary>
        [Generated]
		protected abstract CheckAndDisableResult CheckAndDisable(CheckAndDisableArgs Args);
		
        [Generated]
		protected abstract bool Disable(DisableOption data);
		
        [Generated]
		protected abstract EnumDataType[] GetAllProcessStatus(GetAllProcessStatusArgs Args);
		
        /// <summary>
        /// ProcessOrgService.Save calls this through the interface with processID set to -1 and a
        /// process code, and treats a null return as "no such process".
        /// </summary>
        [Generated]
		protected abstract Process GetProcessByCode(GetProcessByCodeArgs Args);
		
        [Generated]
		protected abstract string GetProcessNameById(GetProcessNameByIdArgs Args);
		
        [Generated]
		protected abstract bool IsRepeatProcessCode(IsRepeatProcessCodeArgs Args);
		
        [Generated]
		protected abstract string[] GetNextProcessCode(GetNextProcessCodeArgs Args);
		
        [Generated]
		protected abstract QueryEnabledProcessResult[] QueryEnabledProcess(QueryEnabledProcessArgs Args);
		
        [Generated]
		protected abstract bool ProcessUnUpSet(ProcessUnUpSetArgs Args);
		
        [Generated]
		protected abstract void UpdateProcessKind(UpdateProcessKindArgs Args);
		
        [Generated]
		protected abstract void DeleteProcessByKind(DeleteProcessByKindArgs Args);
		
        [Generated]
		protected abstract GetProcessStatusByCodeResult GetProcessStatusByCode(GetProcessStatusByCodeArgs Args);
		
        [Generated]
		protected abstract GetProcessStatusByBizResult[] GetProcessStatusByBiz(GetProcessStatusByBizArgs Args);
		
		/// <summary>
		/// The entity name goes straight to BaseEntityService; subclasses pass the full entity name
		/// string.
		/// </summary>
		protected AbstractProcessService(string entityName) :
			base(entityName)
		{
		}
		#endregion
		
		#region IProcessService interface methods
		/// <summary>
		/// These are explicit interface implementations, so they can be called only through an
		/// IProcessService reference, such as one from ServiceFactory.GetService, not on the class
		/// type. Each one returns whatever the override returns and adds no checks.
		/// </summary>
		[Generated]
		IPagedList<ProcessQuery> IProcessService.Query(QueryArgs Args)
		{
			return Query(Args);
		}
		[Generated]
		bool IProcessService.Delete(DeleteArgs Args)
		{
			return Delete(Args);
		}
		[Generated]
		CheckAndDeployResult IProcessService.CheckAndDeploy(CheckAndDeployArgs Args)
		{
			return CheckAndDeploy(Args);
		}
		[Generated]
		bool IProcessService.Deploy(DeployOption Args)
		{
			return Deploy(Args);
		}
		[Generated]
		CheckAndDisableResult IProcessService.CheckAndDisable(CheckAndDisableArgs Args)
		{
			return CheckAndDisable(Args);
		}
		[Generated]
		bool IProcessService.Disable(DisableOption data)
		{
			return Disable(data);
		}
		[Generated]
		EnumDataType[] IProcessService.GetAllProcessStatus(GetAllProcessStatusArgs Args)
		{
			return GetAllProcessStatus(Args);
		}
		[Generated]
		Process IProcessService.GetProcessByCode(GetProcessByCodeArgs Args)
		{
			return GetProcessByCode(Args);
		}
		[Generated]
		string IProcessService.GetProcessNameById(GetProcessNameByIdArgs Args)
		{
			return GetProcessNameById(Args);
		}
		[Generated]
		bool IProcessService.IsRepeatProcessCode(IsRepeatProcessCodeArgs Args)
		{
			return IsRepeatProcessCode(Args);
		}
		[Generated]
		string[] IProcessService.GetNextProcessCode(GetNextProcessCodeArgs Args)
		{
			return GetNextProcessCode(Args);
		}
		[Generated]
		QueryEnabledProcessResult[] IProcessService.QueryEnabledProcess(QueryEnabledProcessArgs Args)
		{
			return QueryEnabledProcess(Args);
		}
		[Generated]
		bool IProcessService.ProcessUnUpSet(ProcessUnUpSetArgs Args)
		{
			return ProcessUnUpSet(Args);
		}
		/// <summary>
		/// Void operations forward the same way; any exception from the override reaches the caller
		/// unchanged.
		/// </summary>
		[Generated]
		void IProcessService.UpdateProcessKind(UpdateProcessKindArgs Args)
		{
			UpdateProcessKind(Args);
		}
		[Generated]
		void IProcessService.DeleteProcessByKind(DeleteProcessByKindArgs Args)
		{
			DeleteProcessByKind(Args);
		}
		[Generated]
		GetProcessStatusByCodeResult IProcessService.GetProcessStatusByCode(GetProcessStatusByCodeArgs Args)
		{
			return GetProcessStatusByCode(Args);
		}
		[Generated]
		GetProcessStatusByBizResult[] IProcessService.GetProcessStatusByBiz(GetProcessStatusByBizArgs Args)
		{
			return GetProcessStatusByBiz(Args);
		}
		#endregion
	}

}
