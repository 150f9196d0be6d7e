/*
 * Web UI actions for workflow process templates: a paged query, save, delete, lookup by ID, tree
 * and grid page lists, and the list of template kinds. Each action resolves ITemplateService per
 * call. Only Query reshapes the result, wrapping an IPagedList in an ExtJsPager; the rest return
 * the service result as is. No state is kept between calls.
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
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Workflow.Processes.Services;
///GTP引用
using VALRELIO.Styles.UI.StyleSystems;
using VALRELIO.Runtime;
#endregion

namespace VALRELIO.Workflow.Processes.Controllers
{
	[Business("VALRELIO.Workflow.Processes.Template", MetadataRuntimeType.Debug)]
	[Generated()]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class TemplateUIController: VALRELIO.Runtime.WebUI.Controllers.PageUIController
	{
	///<summary>
	///
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Runtime.WebUI.Controllers.IWebUIPager Query(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.QueryArgs Args) {
	// As in ProcessUIController.Query, the service result must implement IPagedList, and only its
	// Entities and TotalCount are handed to the ExtJsPager.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();	var p = (service.Query(Args) as VALRELIO.Runtime.Biz.Service.IPagedList);
	   return new VALRELIO.Runtime.UI.ExtJS.ExtJsPager(p.Entities, p.TotalCount);

}

	///<summary>
	///
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public long Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.SaveArgs Args) {
	// Returns the long produced by the service's save; the controller neither checks nor reshapes
	// it.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();    return service.Save(Args);

}

	///<summary>
	///
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public bool Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.DeleteArgs Args) {
	// The bool comes straight from the service; no other checks are made here before the delete.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();    return service.Delete(Args);

}

	///<summary>
	/// 根据主键getTemplateById获取流程模板
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.TemplateResult GetTemplateById(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetTemplateByIdArgs Args) {
	// Returns the TemplateResult for the ID in Args exactly as the service gives it, with no null
	// check at this layer.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();    return service.GetTemplateById(Args);

}

	///<summary>
	///树形Grd流程模板分页数据
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.PagerTemplate GetTemplatePageList(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetTemplatePageListArgs Args) {
	// Tree-grid paging: unlike Query, the PagerTemplate is built by the service rather than
	// wrapped in an ExtJsPager here.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();    return service.GetTemplatePageList(Args);

}

	///<summary>
	/// 列表grid流程模板分页数据GetTemplateGridPageList
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.PagerGridTemplate GetTemplateGridPageList(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetTemplateGridPageListArgs Args) {
	// Grid counterpart returning a PagerGridTemplate; again the service builds the whole pager.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();    return service.GetTemplateGridPageList(Args);

}

	///<summary>
	///
	///</summary>
	[VALRELIO.Runtime.WebUI.Direct.UIAction()]
	public VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] GetAllTemplateKind(VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject.GetAllTemplateKindArgs Args) {
	// Kinds come back as MetadataObject EnumDataType items, the same type ProcessUIController uses
	// for process statuses.
	ITemplateService service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.ITemplateService>();    return service.GetAllTemplateKind(Args);

}
	}
}
