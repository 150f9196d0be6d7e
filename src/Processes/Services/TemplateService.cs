/*
 * Serves workflow template requests: paged and filtered listing, single lookup, create or update,
 * delete, and the list of template kinds read from enum metadata. Each listing method builds a
 * Filter tree under an AND group, wraps it in a Criteria with sort keys, and passes it to an
 * entity service obtained from ServiceFactory. Lighter listings read TemplateQuery rows; Save,
 * Delete, single lookup and content-bearing listings go through ITemplateService and Template
 * entities. The listing methods default Args.PagerSearch.orderKey in place and add ID as a second
 * sort key when the order is by LastModifyTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataService.Sql.Execute;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Workflow.Biz;
using JsonDataType = VALRELIO.Workflow.Biz.Processes.JsonDataType;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject;
using VALRELIO.Workflow.Biz.WorkflowEngines;
using VALRELIO.Runtime.Core;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.DataObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using VALRELIO.Services.Common.Entities;
using VALRELIO.Services.Common.Services;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Workflow.Processes.Services
{
    /// <summary>
    /// TemplateService 的类定义
    /// </summary>
    [Business("VALRELIO.Workflow.Processes.Template", MetadataRuntimeType.Service)]
    public class TemplateService : AbstractTemplateService
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="TemplateService"/> class from being created.
        /// </summary>
        protected TemplateService() : base("VALRELIO.Workflow.Processes.Template")
        {

        }

        /// <summary>
        /// Prevents a default instance of the <see cref="TemplateService"/> class from being created.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        protected TemplateService(string entityName) : base(entityName)
        {

        }

        /// <summary>
        /// 查询模板
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override IPagedList<TemplateQuery> Query(JsonDataType.TemplateObject.QueryArgs Args)
        {
            // The TemplateQuery service is resolved by type and cast to IQueryEntityService, so
            // the paged result is cast back to IPagedList<TemplateQuery> on return.
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(TemplateQuery));
            // Every optional condition below is added to this AND group, so a row must satisfy all
            // of them.
            GroupFilter groupFilter = Filter.Group(GroupFilterType.And);
            // With getSystem set, templates whose ModuleFullCode is null also match, along with
            // the requested module and its subtree.
            if (Args.getSystem)
            {
                GroupFilter orFilter = Filter.Group(GroupFilterType.Or);
                // Equal matches the module itself and Like with ".%" matches its descendants by
                // dotted path: for "A.B" it matches "A.B" and "A.B.C", but not "A.BC".
                orFilter.AddFilter(Filter.Equal("ModuleFullCode", Args.moduleFullCode) | Filter.Like("ModuleFullCode", Args.moduleFullCode + ".%"));
                // This OR group is added as a single condition, so the null-module alternative
                // does not bypass the keyword and kind filters added later.
                orFilter.AddFilter(Filter.IsNull("ModuleFullCode"));
                groupFilter.AddFilter(orFilter);
            }
            else
            {
                // Without getSystem, only the module and its dotted-path descendants match.
                groupFilter.AddFilter(Filter.Equal("ModuleFullCode", Args.moduleFullCode) | Filter.Like("ModuleFullCode", Args.moduleFullCode + ".%"));
            }
            // The keyword is matched anywhere within Name; a null or empty keyword adds no
            // condition.
            if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
                groupFilter.AddFilter(Filter.Like("Name", Args.PagerSearch.searchKeyWord, null, MatchMode.Anywhere));
            if (!string.IsNullOrEmpty(Args.searchKind))
            {
                // The kind string goes to EnumFactory.ValueOf with the TemplateKind enum's full
                // name, and the result is cast to TemplateKind.
                TemplateKind kind = (TemplateKind)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.TemplateKind", Args.searchKind);
                groupFilter.AddFilter(Filter.Equal("Kind", kind));
            }
            // The default order key is written back into Args.PagerSearch, so the caller's
            // argument object changes as well.
            if (string.IsNullOrEmpty(Args.PagerSearch.orderKey))
            {
                Args.PagerSearch.orderKey = "LastModifyTime";
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(groupFilter);
            // The primary sort uses the caller's key and direction as given.
            if (Args.PagerSearch.isAsc)
                criteria.AddSortsAsc(Args.PagerSearch.orderKey);
            else
                criteria.AddSortsDesc(Args.PagerSearch.orderKey);
            //增加主键排序列
            if (Args.PagerSearch.orderKey == "LastModifyTime")
            {
                // Rows that share a LastModifyTime are ordered by ID in the same direction, so
                // their order stays fixed from page to page; other order keys get no such second
                // key.
                if (Args.PagerSearch.isAsc)
                    criteria.AddSortsAsc("ID");
                else
                    criteria.AddSortsDesc("ID");
            }
            // pageSize, pageIndex and needCount are passed through unchanged.
            return service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as IPagedList<TemplateQuery>;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override bool Delete(JsonDataType.TemplateObject.DeleteArgs Args)
        {
            // Returns true whenever DeleteEntity returns without throwing; nothing else is checked
            // before or after the call.
            ITemplateService service = ServiceFactory.GetService<ITemplateService>();
            service.DeleteEntity(Args.templateID);
            return true;
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override long Save(JsonDataType.TemplateObject.SaveArgs Args)
        {
            // The current user's full ID, full name and name are read once, so a new template gets
            // the same values in its creator and last-modifier fields.
            string userFID = OrgUtils.GetUserFID();
            string userFName = OrgUtils.GetUserFName();
            string userName = OrgUtils.GetUserName();

            // Kind is resolved only for new templates (templateID <= 0); on update Args.kind is
            // not read and the stored Kind is kept.
            TemplateKind kind = null;
            if (Args.templateID <= 0)
            {
                kind = (TemplateKind)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.TemplateKind", Args.kind);
            }

            // The module is looked up by exact FullCode before any template is loaded, so an
            // unknown module code throws NOT_FOUND_MODULETREE for updates as well as inserts.
            IModuleTreeService moduleTreeService = ServiceFactory.GetService<IModuleTreeService>();
            Filter moduleFilter = Filter.Equal("FullCode", Args.moduleFullCode);
            Criteria mcriteria = new Criteria();
            mcriteria.SetFilter(moduleFilter);
            IList<ModuleTree> moduleTreeList = moduleTreeService.GetEntityList(mcriteria);
            if (moduleTreeList.Count == 0)
            {
                throw new VALRELIOWorkflowBizException("000006$NOT_FOUND_MODULETREE", Args.moduleFullCode);
            }
            // When several modules share the code, the first one returned supplies ModuleFullName.
            ModuleTree module = moduleTreeList[0];

            ITemplateService service = ServiceFactory.GetService<ITemplateService>();
            Template template = null;
            // A positive templateID means update, and the existing entity must be found or
            // NOT_FOUND_TEMPLATE is thrown with that ID.
            if (Args.templateID > 0)
            {
                template = service.GetEntity(Args.templateID);
                if (template == null)
                {
                    throw new VALRELIOWorkflowBizException("000005$NOT_FOUND_TEMPLATE", Args.templateID);
                }
            }
            else
            {
                // Kind, ActivityType and the creator fields are set only in this branch, so an
                // update never changes them.
                template = new Template();
                template.Kind = kind;
                template.ActivityType = Args.activityType;
                template.CreatorFullID = userFID;
                template.CreatorFullName = userFName;
                template.CreatorName = userName;
                template.CreateTime = DateTime.Now;
            }

            // Both paths overwrite these fields from the request, so a null name, content, args or
            // description in Args replaces the stored value.
            template.Name = Args.name;
            template.Content = Args.content;
            template.Args = Args.args;
            template.Description = Args.description;
            // The module code comes from the request and the full name from the module tree entry
            // found above.
            template.ModuleFullCode = Args.moduleFullCode;
            template.ModuleFullName = module.FullName;
            template.LastModifierFullID = userFID;
            template.LastModifierFullName = userFName;
            template.LastModifierName = userName;
            // DateTime.Now is local time, and for inserts it is called separately for CreateTime,
            // so the two timestamps can differ slightly.
            template.LastModifyTime = DateTime.Now;

            // The same templateID > 0 test that chose load versus new chooses SaveChanges versus
            // InsertEntity here.
            if (Args.templateID > 0)
                service.SaveChanges(template);
            else
                service.InsertEntity(template);
            // Returns the entity's ID as it stands after the save call.
            return template.ID;
        }

        /// <summary>
        /// 根据ID查询流程模板
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override TemplateResult GetTemplateById(JsonDataType.TemplateObject.GetTemplateByIdArgs Args)
        {
            ITemplateService service = ServiceFactory.GetService<ITemplateService>();
            // Nothing is checked on templateID before the lookup; a null result is reported as
            // NOT_FOUND_TEMPLATE.
            Template template = service.GetEntity(Args.templateID);
            if (template == null)
            {
                throw new VALRELIOWorkflowBizException("000005$NOT_FOUND_TEMPLATE", Args.templateID);
            }
            // Content, Args and Description are expanded through the service's data source before
            // being copied into the result.
            EntityServiceUtils.ExpandLobProperties(service.DataSourceName, template, "Content", "Args", "Description");
            // The result carries ID, Name, ActivityType and the three expanded fields; Kind,
            // module and audit fields are left out.
            return new TemplateResult()
            {
                ID = template.ID,
                Name = template.Name,
                ActivityType = template.ActivityType,
                Content = template.Content,
                Description = template.Description,
                Args = template.Args
            };
        }

        /// <summary>
        /// 根据模块编码获取模板信息
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override PagerTemplate GetTemplatePageList(JsonDataType.TemplateObject.GetTemplatePageListArgs Args)
        {
            // This listing matches the exact module code or a null module code, and unlike Query
            // it does not include descendant modules.
            GroupFilter groupFilter = Filter.Group(GroupFilterType.And);
            Filter moduleFilter = Filter.Equal("ModuleFullCode", Args.moduleFullCode);
            moduleFilter = moduleFilter | Filter.IsNull("ModuleFullCode");
            groupFilter.AddFilter(moduleFilter);
            if (!string.IsNullOrEmpty(Args.kind))
            {
                // kind may list several names separated by '|': "A|B" builds an OR of two Equal
                // filters, "A|" splits into "A" and "", and "|" yields only empty parts.
                string[] kindArgs = Args.kind.Split('|');
                // A single name with no '|' is added directly as an Equal condition on Kind.
                if (kindArgs.Length == 1)
                {
                    TemplateKind kind = (TemplateKind)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.TemplateKind", Args.kind);
                    groupFilter.AddFilter(Filter.Equal("Kind", kind));
                }
                else
                {
                    GroupFilter orFilter = Filter.Group(GroupFilterType.Or);
                    for (int i = 0; i < kindArgs.Length; i++)
                    {
                        // Empty parts are skipped, so "|" leaves the OR group empty and no kind
                        // condition is added.
                        if (kindArgs[i] == "") continue;
                        TemplateKind kind = (TemplateKind)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.TemplateKind", kindArgs[i]);
                        orFilter.AddFilter(Filter.Equal("Kind", kind));
                    }
                    if (orFilter.Count > 0)
                        groupFilter.AddFilter(orFilter);
                }
            }
            if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
                groupFilter.AddFilter(Filter.Like("Name", Args.PagerSearch.searchKeyWord, null, MatchMode.Anywhere));
            // parentName limits Name to values starting with parentName and a dot, so "X" matches
            // "X.Y" but not "XY"; it applies together with the keyword filter.
            if (!string.IsNullOrEmpty(Args.parentName))
            {
                groupFilter.AddFilter(Filter.Like("Name", Args.parentName + ".%"));
            }

            // The default order key and the ID second key follow the same rules as Query.
            if (string.IsNullOrEmpty(Args.PagerSearch.orderKey))
            {
                Args.PagerSearch.orderKey = "LastModifyTime";
            }

            Criteria criteria = new Criteria();
            criteria.SetFilter(groupFilter);
            if (Args.PagerSearch.isAsc)
                criteria.AddSortsAsc(Args.PagerSearch.orderKey);
            else
                criteria.AddSortsDesc(Args.PagerSearch.orderKey);
            //增加主键排序列
            if (Args.PagerSearch.orderKey == "LastModifyTime")
            {
                if (Args.PagerSearch.isAsc)
                    criteria.AddSortsAsc("ID");
                else
                    criteria.AddSortsDesc("ID");
            }
            // The echoed order key already includes the defaulting done above.
            PagerTemplate retObject = new PagerTemplate();
            retObject.PagerResult = new PagerResultArgs();
            retObject.PagerResult.OrderKey = Args.PagerSearch.orderKey;
            retObject.PagerResult.IsAsc = Args.PagerSearch.isAsc;
            List<TemplateResult> list = new List<TemplateResult>();

            #region 需要扩展字段
            // bGetContent chooses full Template entities with Content and Args filled in;
            // otherwise TemplateQuery rows supply only ID, Name, ActivityType and Description.
            if (Args.bGetContent)
            {
                ITemplateService service = ServiceFactory.GetService<ITemplateService>();
                IList<Template> templateList = null;
                // A pageSize of zero or less returns the whole filtered list as one page:
                // PageIndex 0, PageCount 1, and PageSize echoes the non-positive input.
                if (Args.PagerSearch.pageSize <= 0)
                {
                    templateList = service.GetEntityList(criteria) as List<Template>;
                    retObject.PagerResult.PageSize = Args.PagerSearch.pageSize;
                    retObject.PagerResult.PageIndex = 0;
                    retObject.PagerResult.TotalCount = templateList.Count;
                    retObject.PagerResult.PageCount = 1;
                }
                else
                {
                    // In this branch PageSize, PageIndex and TotalCount come from the paged
                    // result, not from the request.
                    IPagedList<Template> result = service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount);
                    templateList = result.Entities;
                    retObject.PagerResult.PageSize = result.PageSize;
                    retObject.PagerResult.PageIndex = result.PageIndex;
                    retObject.PagerResult.TotalCount = result.TotalCount;
                    // PageCount is TotalCount divided by PageSize, rounded up: 25 rows at 10 per
                    // page give 2 + 1 = 3, and 20 rows give exactly 2.
                    retObject.PagerResult.PageCount = retObject.PagerResult.TotalCount / retObject.PagerResult.PageSize + (retObject.PagerResult.TotalCount % retObject.PagerResult.PageSize == 0 ? 0 : 1);
                }
                foreach (Template template in templateList)
                {
                    // Each entity's large text properties are expanded before copying, so one
                    // expansion call is made per returned row.
                    EntityServiceUtils.ExpandLobProperties(service.DataSourceName, template, "Content", "Args", "Description");
                    TemplateResult templateResult = new TemplateResult();
                    templateResult.ID = template.ID;
                    templateResult.Name = template.Name;
                    templateResult.ActivityType = template.ActivityType;
                    templateResult.Description = template.Description;
                    templateResult.Args = template.Args;
                    templateResult.Content = template.Content;
                    list.Add(templateResult);
                }
            }
            else
            {
                // The lighter path uses the TemplateQuery service, which is also the source used
                // by Query and the grid listing.
                IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(TemplateQuery));
                IList<TemplateQuery> templateList = null;
                //不分页
                if (Args.PagerSearch.pageSize <= 0)
                {
                    // The unpaged branch follows the same rules as the entity branch: PageIndex 0,
                    // PageCount 1, and pageSize echoed.
                    templateList = service.GetEntityList(criteria) as List<TemplateQuery>;
                    retObject.PagerResult.PageSize = Args.PagerSearch.pageSize;
                    retObject.PagerResult.PageIndex = 0;
                    retObject.PagerResult.TotalCount = templateList.Count;
                    retObject.PagerResult.PageCount = 1;
                }
                else
                {
                    IPagedList<TemplateQuery> result = service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as IPagedList<TemplateQuery>;
                    templateList = result.Entities;
                    retObject.PagerResult.PageSize = result.PageSize;
                    retObject.PagerResult.PageIndex = result.PageIndex;
                    retObject.PagerResult.TotalCount = result.TotalCount;
                    // The same rounded-up page count is used: 0 rows give 0 pages.
                    retObject.PagerResult.PageCount = retObject.PagerResult.TotalCount / retObject.PagerResult.PageSize + (retObject.PagerResult.TotalCount % retObject.PagerResult.PageSize == 0 ? 0 : 1);
                }
                // Content and Args stay unset in this branch, because only the entity branch fills
                // them.
                foreach (TemplateQuery template in templateList)
                {
                    TemplateResult templateResult = new TemplateResult();
                    templateResult.ID = template.ID;
                    templateResult.Name = template.Name;
                    templateResult.ActivityType = template.ActivityType;
                    templateResult.Description = template.Description;
                    list.Add(templateResult);
                }
            }
            #endregion
            retObject.TemplateList = list;
            return retObject;
        }

        /// <summary>
        /// 流程模板展示的列表
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override PagerGridTemplate GetTemplateGridPageList(JsonDataType.TemplateObject.GetTemplateGridPageListArgs Args)
        {
            // The grid listing always pages, and it does not have the unpaged branch used by
            // GetTemplatePageList.
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(TemplateQuery));
            GroupFilter groupFilter = Filter.Group(GroupFilterType.And);
            Filter moduleFilter = Filter.Equal("ModuleFullCode", Args.moduleFullCode);
            // containChild adds descendant modules; without it, null-module templates are added
            // instead, so the two are never combined in one query.
            if (Args.containChild)
            {
                moduleFilter = moduleFilter | Filter.Like("ModuleFullCode", Args.moduleFullCode + ".%");
            }
            else
            {
                moduleFilter = moduleFilter | Filter.IsNull("ModuleFullCode");
            }
            groupFilter.AddFilter(moduleFilter);
            if (!string.IsNullOrEmpty(Args.kind))
            {
                // Only a single kind name is accepted here; the '|' splitting applies only in
                // GetTemplatePageList.
                TemplateKind kind = (TemplateKind)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.TemplateKind", Args.kind);
                groupFilter.AddFilter(Filter.Equal("Kind", kind));
            }
            if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
                groupFilter.AddFilter(Filter.Like("Name", Args.PagerSearch.searchKeyWord, null, MatchMode.Anywhere));
            if (!string.IsNullOrEmpty(Args.parentName))
            {
                // As in GetTemplatePageList, parentName keeps names of the form parentName
                // followed by a dot and more text.
                groupFilter.AddFilter(Filter.Like("Name", Args.parentName + ".%"));
            }
            if (string.IsNullOrEmpty(Args.PagerSearch.orderKey))
            {
                Args.PagerSearch.orderKey = "LastModifyTime";
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(groupFilter);
            if (Args.PagerSearch.isAsc)
                criteria.AddSortsAsc(Args.PagerSearch.orderKey);
            else
                criteria.AddSortsDesc(Args.PagerSearch.orderKey);
            //增加主键排序列
            if (Args.PagerSearch.orderKey == "LastModifyTime")
            {
                if (Args.PagerSearch.isAsc)
                    criteria.AddSortsAsc("ID");
                else
                    criteria.AddSortsDesc("ID");
            }
            // The paged list supplies the entities and the PageSize and TotalCount used for the
            // page count below.
            IPagedList<TemplateQuery> pagedList = service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as IPagedList<TemplateQuery>;
            PagerGridTemplate retObject = new PagerGridTemplate();
            List<TemplateGridResult> templateList = new List<TemplateGridResult>();
            foreach (TemplateQuery template in pagedList.Entities)
            {
                TemplateGridResult templateResult = new TemplateGridResult();
                templateResult.ID = template.ID;
                templateResult.Name = template.Name;
                templateResult.ActivityType = template.ActivityType;
                templateResult.Description = template.Description;
                templateResult.CreatorName = template.CreatorName;
                // Both timestamps are sent as strings with 24-hour time and no fractional seconds.
                templateResult.CreateTime = template.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                templateResult.LastModifierName = template.LastModifierName;
                templateResult.LastModifyTime = template.LastModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                templateList.Add(templateResult);
            }
            retObject.TemplateList = templateList;
            retObject.PagerResult = new PagerResultArgs();
            retObject.PagerResult.PageSize = pagedList.PageSize;
            retObject.PagerResult.PageIndex = pagedList.PageIndex;
            retObject.PagerResult.TotalCount = pagedList.TotalCount;
            retObject.PagerResult.OrderKey = Args.PagerSearch.orderKey;
            retObject.PagerResult.IsAsc = Args.PagerSearch.isAsc;
            // Same rounded-up count: TotalCount 31 with PageSize 15 gives 2 + 1 = 3 pages.
            retObject.PagerResult.PageCount = pagedList.TotalCount / pagedList.PageSize+(pagedList.TotalCount%pagedList.PageSize==0?0:1);
            return retObject;
        }

        /// <summary>
        /// 获取所有流程类型
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        protected override EnumDataType[] GetAllTemplateKind(JsonDataType.TemplateObject.GetAllTemplateKindArgs Args)
        {
            List<EnumDataType> kinds = new List<EnumDataType>();
            IMetadataEngine engine = MetadataHelper.GetEngine();
            // The TemplateKind enum definition is read from the metadata engine; TryGetObject's
            // result is cast to IEnumInfo.
            VALRELIO.Runtime.Metadata.Model.Enums.IEnumInfo enumInfo = (VALRELIO.Runtime.Metadata.Model.Enums.IEnumInfo)engine.TryGetObject("VALRELIO.Workflow.Processes.TemplateKind");
            // When no metadata object is returned, the loop is skipped and an empty array is
            // returned.
            if (enumInfo != null)
            {
                // Items are copied in the order the metadata lists them.
                for (int i = 0; i < enumInfo.Items.Count; i++)
                {
                    EnumDataType item = new EnumDataType();
                    item.Name = enumInfo.Items[i].Name;
                    // Alias and Description are resolved with the system default culture, not the
                    // caller's culture.
                    item.Alias = enumInfo.Items[i].Alias.GetValue(SystemInfo.Instance.DefaultCulture);
                    item.Value = enumInfo.Items[i].Value;
                    item.Description = enumInfo.Items[i].Description.GetValue(SystemInfo.Instance.DefaultCulture);
                    kinds.Add(item);
                }
            }
            // The array has one element per enum item found, or none.
            return kinds.ToArray();
        }
    }
}
