/*
 * Web UI actions for workflow process definitions: paged and simple queries, deletion, deploy and
 * disable with their check steps, status and name lookups, kind changes and a module tree. Most
 * actions resolve IProcessService on each call and return its result unchanged. Query wraps an
 * IPagedList in an ExtJsPager, QuerySimple reshapes the same service query into a PagerProcess,
 * and QueryModuleTree goes to IModuleTreeService instead. The controller keeps no state, so the
 * Check actions and their Deploy or Disable counterparts share nothing here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Linq.Expressions;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.Biz;
using VALRELIO.Runtime.Common.Biz.Messaging;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Data;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Security;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.UI;
using VALRELIO.Runtime.UI.ExtJS;
using VALRELIO.Runtime.UI.Content;
using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Workflow.Processes;
using RuntimeServiceFactory = VALRELIO.Runtime.Biz.Service.ServiceFactory;
using ValidatorServiceFactory = VALRELIO.Runtime.Biz.Validate.ServiceFactory;
using SecurityServiceFactory = VALRELIO.Runtime.Biz.Security.ServiceFactory;
using CommonServiceFactory = VALRELIO.Services.Common.Services.ServiceFactory;
using VALRELIO.Runtime.Core.Loaders;
#region GTP专用引用。
//VALRELIO_ETP专用引用
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Workflow.Processes.Services;
using VALRELIO.Workflow.Processes.Entities;
///GTP引用
using VALRELIO.Styles.UI.StyleSystems;
using VALRELIO.Runtime;
using VALRELIO.Services.Common.Services;
#endregion


namespace VALRELIO.Workflow.Processes.Controllers
{
	[Business("VALRELIO.Workflow.Processes.Process", MetadataRuntimeType.Debug)]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	[Generated()]
	public class ProcessUIController: VALRELIO.Runtime.WebUI.Controllers.PageUIController
	{
	///<summary>
	///
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Runtime.WebUI.Controllers.IWebUIPager Query(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryArgs Args) {
	// The as cast requires the service result to implement IPagedList; only its Entities and
	// TotalCount are passed on to the ExtJsPager on the next line.
	IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>();	var p = (service.Query(Args) as VALRELIO.Runtime.Biz.Service.IPagedList);
	   return new VALRELIO.Runtime.UI.ExtJS.ExtJsPager(p.Entities, p.TotalCount);

}

	///<summary>
	///
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessResult[] QueryEnabledProcess(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessArgs Args) {
	// Returns the service's QueryEnabledProcessResult array directly, with no paging wrapper,
	// unlike the two Query actions.
	IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>();    return service.QueryEnabledProcess(Args);

}

    /// <summary>
	///简单
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.PagerProcess QuerySimple(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryArgs Args) {
	    // Runs the same service Query as the Query action. Instead of handing the raw entities to
	    // ExtJS, it copies three fields into lightweight ProcessEntity objects inside a
	    // PagerProcess.
	    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>();	    var Pager = service.Query(Args);
		VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.PagerProcess NewPager=new VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.PagerProcess();
        List<ProcessEntity> list = new List<ProcessEntity>();
        ProcessEntity pro;
        // The foreach casts every element of Pager.Entities to ProcessQuery, so the list must hold
        // only that type or the loop throws InvalidCastException.
        foreach (ProcessQuery process in Pager.Entities)
        {
            // The variable is declared once outside the loop, but a new ProcessEntity is created
            // per row, so each list entry is a separate object.
            pro = new ProcessEntity();
            pro.ProcessID = process.ID;
            pro.ProcessCode = process.ProcessCode;
            // The name is read with the system default culture key, not any culture taken from the
            // request; ProcessName must be non-null for GetValue to be called.
            pro.ProcessName = process.ProcessName.GetValue(SystemInfo.Instance.DefaultCultureKey);
            list.Add(pro);
        }
        NewPager.TemplateList = list;
        NewPager.PagerResult = new VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.PagerResultArgs();
        NewPager.PagerResult.PageSize = Pager.PageSize;
        NewPager.PagerResult.PageIndex = Pager.PageIndex;
        NewPager.PagerResult.TotalCount = Pager.TotalCount;
        // Ordering fields are echoed from the request's PagerSearch rather than taken from the
        // service result, so Args.PagerSearch must be set.
        NewPager.PagerResult.OrderKey = Args.PagerSearch.orderKey;
        NewPager.PagerResult.IsAsc = Args.PagerSearch.isAsc;
        // Ceiling division: a TotalCount of 45 with a PageSize of 20 gives 2 plus 1 for the
        // remainder, so 3 pages; 40 gives exactly 2; 0 gives 0. PageSize must be non-zero, because
        // integer division and modulo by zero throw.
        NewPager.PagerResult.PageCount = Pager.TotalCount / Pager.PageSize + (Pager.TotalCount % Pager.PageSize == 0 ? 0 : 1);
        return NewPager;
        

}

/// <summary>
/// 删除
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public bool Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DeleteArgs Args)
{
    // Returns the service's bool as is; what counts as success is decided in IProcessService.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.Delete(Args);
}

/// <summary>
/// 判断是否能部署
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployResult CheckAndDeploy(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployArgs Args)
{
    // Check step whose result is returned to the client; nothing here makes Deploy depend on this
    // call having run first.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.CheckAndDeploy(Args);
}

/// <summary>
/// 新增时部署
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public bool Deploy(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DeployOption Args)
{
    // Deploys with the DeployOption sent by the client and reports the service's bool.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.Deploy(Args);
}

/// <summary>
/// 判断是否能禁用
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableResult CheckAndDisable(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableArgs Args)
{
    // Disable-side counterpart of CheckAndDeploy, returning a CheckAndDisableResult straight from
    // the service.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.CheckAndDisable(Args);
}

/// <summary>
/// 新增时禁用
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public bool Disable(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DisableOption Args)
{
    // Like Deploy, this action does not itself call its check action before forwarding the
    // DisableOption.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.Disable(Args);
}

/// <summary>
/// 获取资源状态
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] GetAllProcessStatus(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetAllProcessStatusArgs Args)
{
    // Statuses come back as MetadataObject EnumDataType items, the same type TemplateUIController
    // uses for template kinds.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.GetAllProcessStatus(Args);
}

/// <summary>
/// 根据流程Id获取流程名称
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public string GetProcessNameById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessNameByIdArgs Args)
{
    // Returns the name string exactly as the service produces it, with no culture selection here,
    // unlike QuerySimple.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.GetProcessNameById(Args);
}

/// <summary>
/// 查询流程模块
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public System.Collections.IList QueryModuleTree(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.QueryModuleTreeArgs Args)
{
    IModuleTreeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Services.Common.Services.IModuleTreeService>();
    System.Collections.IList items = null;
    // With no fullCode given, the tree is read from the root; any other value is passed as the
    // filter. Both branches send the same fixed 1, null and "workflow" arguments, so only the
    // entry point differs.
    if (Args.fullCode == null || Args.fullCode == "")
    {
        items = service.QueryModuleTreeFromRoot(1,null,"workflow");
    }
    else
    {
        items = service.QueryModuleTreeByFilter(Args.fullCode, 1,null,"workflow");
    }
    // items is assigned in both branches, so this returns whatever list the service produced.
    return items;

}

/// <summary>
/// 判断流程是否与变量绑定
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public bool ProcessUnUpSet(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.ProcessUnUpSetArgs Args)
{
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); return service.ProcessUnUpSet(Args);
}

/// <summary>
/// 修改流程类别
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public void UpdateProcessKind(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.UpdateProcessKindArgs Args)
{
    // Nothing is returned, so failures can reach the client only as exceptions thrown by the
    // service.
    IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); service.UpdateProcessKind(Args);
}

    /// <summary>
    /// 按类别删除
    /// </summary>
    [VALRELIO.Runtime.WebUI.Direct.UIAction()]
    public void DeleteProcessByKind(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.DeleteProcessByKindArgs Args)
    {
        // Follows the same void pattern as UpdateProcessKind: the deletion happens wholly in the
        // service, and nothing is reported back on success.
        IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>(); service.DeleteProcessByKind(Args);
    }


	///<summary>
	/// 根据主键流程编码获取发布状态GetProcessStatusByCode
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByCodeResult GetProcessStatusByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByCodeArgs Args) {
	IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>();    return service.GetProcessStatusByCode(Args);

}

	///<summary>
	/// 根据业务获取流程和状态GetProcessStatusByBiz
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizResult[] GetProcessStatusByBiz(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizArgs Args) {
	// Returns an array, so a single business query can yield zero or more process and status
	// results.
	IProcessService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IProcessService>();    return service.GetProcessStatusByBiz(Args);

}

	}
}
