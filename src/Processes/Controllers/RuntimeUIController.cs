/*
 * UI actions that drive workflow instances at run time: a query before start, the start itself, an
 * abort, and query-then-abort or play steps. Each action resolves IRuntimeService per call and
 * forwards its plain parameters. StartQuery and Start also insert a fixed empty string as the
 * third service argument, which callers cannot set. The query actions return a TaskControl, and
 * Start, RealAbort and RealPlay accept one, so the client can carry that object from one call to
 * the next.
 */
using System;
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
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Processes.Services;
///GTP引用
using VALRELIO.Styles.UI.StyleSystems;
using VALRELIO.Runtime;
#endregion

namespace VALRELIO.Workflow.Processes.Controllers
{
    #region RuntimeUIController Body
	[Business("VALRELIO.Workflow.Processes.Runtime", MetadataRuntimeType.Debug)]
	[Generated()]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class RuntimeUIController: VALRELIO.Runtime.WebUI.Controllers.PageUIController
	{
	/// <summary>
	///
	/// </summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Tasks.TaskControl StartQuery(string id, int version, string data) {
	// The fixed empty string sits between version and data in the service call.
	IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>();	return service.StartQuery(id, version , "" , data);

}

/// <summary>
///
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public string Start(string id, int version, string data, VALRELIO.Workflow.Tasks.TaskControl control)
{
    // Takes the same id, version and data as StartQuery plus a TaskControl, and returns the
    // service's string result.
    IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>();    return service.Start(id, version, "", data, control);

}

/// <summary>
///
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Tasks.Task Abort(string piID, VALRELIO.Workflow.Tasks.TaskControl control)
{
    // Identifies the instance by piID rather than id and returns the Task the service produces.
    IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>();    return service.Abort(piID, control);

}

/// <summary>
/// 查询是否能中止
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Tasks.TaskControl AbortQuery(string id, string remark, string result)
{
    // Takes remark and result text but no control, and returns the TaskControl that RealAbort and
    // RealPlay accept.
    IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>();    return service.AbortQuery(id, remark, result);

}

/// <summary>
/// 强制中止
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Tasks.Task RealAbort(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control)
{
    // Takes the same parameters as RealPlay; the two differ only in which service method receives
    // them.
    IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>();    return service.RealAbort(id, remark, result, control);

}

/// <summary>
/// 正常中止
/// </summary>
[VALRELIO.Runtime.WebUI.Direct.UIAction()]
public VALRELIO.Workflow.Tasks.Task RealPlay(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control)
{
    IRuntimeService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>();    return service.RealPlay(id, remark, result, control);

}

	}
	#endregion
}
