/*
 * Exposes metadata lookups to the web UI: entities, their properties, events and operations,
 * pages, page states and a business component, each fetched by full name or as a paged list. Every
 * UIAction resolves IMetadataService from the runtime ServiceFactory on each call and returns that
 * service's result unchanged. The controller therefore holds no state, and no call order is needed
 * between actions. Argument objects are passed through without checks here, so any validation,
 * null handling or paging rules belong to the service implementation.
 */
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
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Workflow.Processes.Services;
///GTP引用
using VALRELIO.Styles.UI.StyleSystems;
using VALRELIO.Runtime;
#endregion

namespace VALRELIO.Workflow.Processes.Controllers
{
    /// <summary>
    /// MetaDataUIController
    /// </summary>
	[Business("VALRELIO.Workflow.Processes.Metadata", MetadataRuntimeType.Debug)]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[Generated()]
	public class MetadataUIController: VALRELIO.Runtime.WebUI.Controllers.PageUIController
	{
	///<summary>	/// 获取实体详细信息GetEntityByFullName
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity GetEntityByFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetEntityByFullNameArgs Args) {
	// The service is resolved afresh on every request rather than cached in a field, and the
	// single-entity result for the given full name goes straight back to the caller.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetEntityByFullName(Args);

}

/// <summary>获取储存流程的所有实体</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.PagerSimpleEntity GetAllEntitysList(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetAllEntitysListArgs Args) {
	// Unlike the array-returning actions, this one returns a PagerSimpleEntity, so the paged
	// wrapper is built entirely by the service; the controller adds no totals or page counts of
	// its own.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetAllEntitysList(Args);

}

/// <summary>根据实体获取其下的所有属性</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPropertyByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPropertyByEntityFullNameArgs Args) {
	// Returns the service's array as is; whatever the service yields for an unknown or empty name
	// reaches the client unchanged.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetPropertyByEntityFullName(Args);

}

/// <summary> 根据实体集合获取属性集合GetPropertiesListByEntityFullName</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPropertiesListByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPropertiesListByEntityFullNameArgs Args) {
	// The return type is the same flat SimpleEntity array as the single-entity form, so any
	// merging across several entities happens inside the service, not here.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetPropertiesListByEntityFullName(Args);

}

/// <summary>根据实体获取下面的所有事件</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetEventByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetEventByEntityFullNameArgs Args) {
	// Events come back in the same SimpleEntity shape used for properties and operations, so the
	// result type alone does not tell the client which kind it received.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetEventByEntityFullName(Args);

}

/// <summary>根据实体集合获取其下的所有事件集合</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetEventsListByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetEventsListByEntityFullNameArgs Args) {
	// Plural form for events; like the other list variants it forwards Args untouched and relies
	// on the service for any handling of unknown names.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetEventsListByEntityFullName(Args);

}

/// <summary>根据实体获取下面的所有操作</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetOperationByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetOperationByEntityFullNameArgs Args) {
	// Operations for one entity, again as a SimpleEntity array taken straight from
	// IMetadataService.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetOperationByEntityFullName(Args);

}

/// <summary>根据实体集合获取其下的所有操作集合</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetOperationsListByEntityFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetOperationsListByEntityFullNameArgs Args) {
	// Collection form for operations; it follows the same pass-through pattern, with no filtering
	// or ordering added at this layer.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetOperationsListByEntityFullName(Args);

}

/// <summary>根据全名获取一个页面实体GetPageByFullName</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity GetPageByFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPageByFullNameArgs Args) {
	// Returns a single page description as a SimpleEntity; the controller does not check the
	// result for null before returning it.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetPageByFullName(Args);

}

/// <summary>获取实体下的所有页面</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.PagerSimpleEntity GetAllPageList(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetAllPageListArgs Args) {
	// Paged page listing; as with GetAllEntitysList, the PagerSimpleEntity comes entirely from the
	// service.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetAllPageList(Args);

}

/// <summary>根据页面获取它下面的一种状态GetPageStateByPageFullName</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPageStateByPageFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPageStateByPageFullNameArgs Args) {
	// Returns an array even though it looks up by one page, so callers should expect zero or more
	// states rather than exactly one.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetPageStateByPageFullName(Args);

}

/// <summary>根据页面获取它下面的状态集合GetPageStateListByPageFullName</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.SimpleEntity[] GetPageStateListByPageFullName(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetPageStateListByPageFullNameArgs Args) {
	// List variant for page states; it forwards Args and returns the service's array without
	// change.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetPageStateListByPageFullName(Args);

}

///<summary>根据代码构件名称，获取代码构件实体
///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.BizComponent GetBizComponent(VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.GetBizComponentArgs Args) {
	// This is the only action here that returns a BizComponent instead of SimpleEntity data; the
	// lookup itself happens in the service.
	IMetadataService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IMetadataService>();    return service.GetBizComponent(Args);

}

	}
}
