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
		protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Process";
		
        [Generated]
		protected abstract IPagedList<ProcessQuery> Query(QueryArgs Args);
		
        [Generated]
		protected abstract bool Delete(DeleteArgs Args);
		
        [Generated]
		protected abstract CheckAndDeployResult CheckAndDeploy(CheckAndDeployArgs Args);
		
        [Generated]
		protected abstract bool Deploy(DeployOption Args);
		
        [Generated]
		protected abstract CheckAndDisableResult CheckAndDisable(CheckAndDisableArgs Args);
		
        [Generated]
		protected abstract bool Disable(DisableOption data);
		
        [Generated]
		protected abstract EnumDataType[] GetAllProcessStatus(GetAllProcessStatusArgs Args);
		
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
		
		protected AbstractProcessService(string entityName) :
			base(entityName)
		{
		}
		#endregion
		
		#region IProcessService interface methods
		[Generated]
		IPagedList<ProcessQuery> IProcessService.Query(QueryArgs Args)
		{
			var mout = Query(Args);
			return mout;
		}
		[Generated]
		bool IProcessService.Delete(DeleteArgs Args)
		{
			var mout = Delete(Args);
			return mout;
		}
		[Generated]
		CheckAndDeployResult IProcessService.CheckAndDeploy(CheckAndDeployArgs Args)
		{
			var mout = CheckAndDeploy(Args);
			return mout;
		}
		[Generated]
		bool IProcessService.Deploy(DeployOption Args)
		{
			var mout = Deploy(Args);
			return mout;
		}
		[Generated]
		CheckAndDisableResult IProcessService.CheckAndDisable(CheckAndDisableArgs Args)
		{
			var mout = CheckAndDisable(Args);
			return mout;
		}
		[Generated]
		bool IProcessService.Disable(DisableOption data)
		{
			var mout = Disable(data);
			return mout;
		}
		[Generated]
		EnumDataType[] IProcessService.GetAllProcessStatus(GetAllProcessStatusArgs Args)
		{
			var mout = GetAllProcessStatus(Args);
			return mout;
		}
		[Generated]
		Process IProcessService.GetProcessByCode(GetProcessByCodeArgs Args)
		{
			var mout = GetProcessByCode(Args);
			return mout;
		}
		[Generated]
		string IProcessService.GetProcessNameById(GetProcessNameByIdArgs Args)
		{
			var mout = GetProcessNameById(Args);
			return mout;
		}
		[Generated]
		bool IProcessService.IsRepeatProcessCode(IsRepeatProcessCodeArgs Args)
		{
			var mout = IsRepeatProcessCode(Args);
			return mout;
		}
		[Generated]
		string[] IProcessService.GetNextProcessCode(GetNextProcessCodeArgs Args)
		{
			var mout = GetNextProcessCode(Args);
			return mout;
		}
		[Generated]
		QueryEnabledProcessResult[] IProcessService.QueryEnabledProcess(QueryEnabledProcessArgs Args)
		{
			var mout = QueryEnabledProcess(Args);
			return mout;
		}
		[Generated]
		bool IProcessService.ProcessUnUpSet(ProcessUnUpSetArgs Args)
		{
			var mout = ProcessUnUpSet(Args);
			return mout;
		}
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
			var mout = GetProcessStatusByCode(Args);
			return mout;
		}
		[Generated]
		GetProcessStatusByBizResult[] IProcessService.GetProcessStatusByBiz(GetProcessStatusByBizArgs Args)
		{
			var mout = GetProcessStatusByBiz(Args);
			return mout;
		}
		#endregion
	}

}
