/*
 * Holds the request and response shapes that metadata lookups exchange, all nested inside one
 * outer class that carries no state of its own. Single-item requests pair one entity or page name
 * with one member name. List requests take several full names plus an optional member filter.
 * Paged list requests embed a PagerSearchArgs, and paged replies pair a list of SimpleEntity with
 * a PagerResultArgs. SimpleEntity nests lists of itself, so arguments and detail entities form a
 * tree, and BizComponent gathers pages, activities and events around one master entity.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Core.Context;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Validation;
using VALRELIO.Runtime.DataObject.Entity;

namespace VALRELIO.Workflow.Biz.Processes.JsonDataType
{
    /// <summary>
    /// Serves only as a container: every nested class is public, so callers reach them as
    /// MetadataObject.PagerSearchArgs and so on without creating an instance.
    /// </summary>
    public class MetadataObject
    {
        /// <summary>
        /// There are no fields to initialise, and no nested type needs an outer instance.
        /// </summary>
        public MetadataObject()
        { }

        /// <summary>
        /// 分页检索的Args
        /// </summary>
        public class PagerSearchArgs
        {
            /// <summary>
            /// 当前页  pageindex
            /// </summary>
            public int pageIndex { get; set; }

            /// <summary>
            /// 每页大小   pagesize  
            /// </summary>
            public int pageSize { get; set; }

            /// <summary>
            /// 是否需要总记录条数  needcount ,true or false
            /// </summary>
            public bool needCount { get; set; }

            /// <summary>
            /// 排序的字段
            /// </summary>
            public string orderKey { get; set; }

            /// <summary>
            /// 是否升序
            /// </summary>
            public bool isAsc { get; set; }
            
            /// <summary>
            /// 自由检索关键字
            /// </summary>
            public string searchKeyWord { get; set; }
        }

        /// <summary>
        /// 分页返回的Result
        /// </summary>
        public class PagerResultArgs
        {
            /// <summary>
            /// 排序条件
            /// </summary>
            public string OrderKey { get; set; }

            /// <summary>
            /// 是否升序
            /// </summary>
            public bool IsAsc { get; set; }

            /// <summary>
            /// 页大小
            /// </summary>
            public int PageSize { get; set; }

            /// <summary>
            /// 页码，从0开始
            /// </summary>
            public int PageIndex { get; set; }

            /// <summary>
            /// 总页数
            /// </summary>
            public int PageCount { get; set; }

            /// <summary>
            /// 总记录数
            /// </summary>
            public int TotalCount { get; set; }

        }

        /// <summary>
        /// GetEntityByFullName args
        /// </summary>
        public class GetEntityByFullNameArgs
        {
            public string strEntityName { get; set; }     //格式：xxx.BizEntityName
        }

        /// <summary>
        /// GetAllEntitysList Args
        /// </summary>
        public class GetAllEntitysListArgs
        {
            public List<string> arrEntityName { get; set; }     //检索项的编码集合

            /// <summary>
            /// Paging settings for this list request. Its properties are camel-case while the
            /// reply's PagerResultArgs uses Pascal-case names, and the two classes share no base,
            /// so values have to be copied between them one property at a time.
            /// </summary>
            public PagerSearchArgs PagerSearch { get; set; }
        }

        /// <summary>
        /// GetPropertyByEntityFullName Args
        /// </summary>
        public class GetPropertyByEntityFullNameArgs
        {
            public string strEntityName { get; set; }     //格式：xxx.BizEntityName
            public string strPropertyName { get; set; }     //属性名
        }

        /// <summary>
        /// GetPropertiesListByEntityFullName Args
        /// </summary>
        public class GetPropertiesListByEntityFullNameArgs
        {
            /// <summary>
            /// The plural counterpart of strEntityName in GetPropertyByEntityFullNameArgs: one call
            /// names many entities, and strPropertyName applies to each of them.
            /// </summary>
            public List<string> arrFullName { get; set; }
            public string strPropertyName { get; set; }     //属性名，可为空，为空检索全部属性
        }

        /// <summary>
        /// GetEventByEntityFullName Args
        /// </summary>
        public class GetEventByEntityFullNameArgs
        {
            public string strEntityName { get; set; }     //格式：xxx.BizEntityName
            public string strEventName { get; set; }     //事件名
        }

        /// <summary>
        /// GetEventsListByEntityFullName Args
        /// </summary>
        public class GetEventsListByEntityFullNameArgs
        {
            /// <summary>
            /// The same list-plus-optional-filter pattern as arrFullName above, applied to events.
            /// </summary>
            public List<string> arrFullName { get; set; }
            public string strEventName { get; set; }     //事件名，可为空，为空检索全部事件
        }

        /// <summary>
        /// GetOperationByEntityFullName Args
        /// </summary>
        public class GetOperationByEntityFullNameArgs
        {
            public string strEntityName { get; set; }     //格式：xxx.BizEntityName
            public string strOperationName { get; set; }     //操作名
        }

        /// <summary>
        /// GetOperationsListByEntityFullName Args
        /// </summary>
        public class GetOperationsListByEntityFullNameArgs
        {
            /// <summary>
            /// The same list-plus-optional-filter pattern, applied to operations.
            /// </summary>
            public List<string> arrFullName { get; set; }
            public string strOperationName { get; set; }     //操作名，可为空，为空检索全部操作
        }

        /// <summary>
        /// GetPageByFullName Args
        /// </summary>
        public class GetPageByFullNameArgs
        {
            public string strPageName { get; set; }     //格式：VALRELIO.Workflow.xxxxx.Page1
        }

        /// <summary>
        /// GetAllPageList Args
        /// </summary>
        public class GetAllPageListArgs
        {
            public List<string> arrPageName { get; set; }     //检索项的编码集合

            /// <summary>
            /// Mirrors GetAllEntitysListArgs: a list of codes plus paging settings, here for pages.
            /// </summary>
            public PagerSearchArgs PagerSearch { get; set; }
        }

        /// <summary>
        /// GetPageStateByPageFullName Args
        /// </summary>
        public class GetPageStateByPageFullNameArgs
        {
            public string strPageName { get; set; }     //页面全名
            public string strPageState { get; set; }     //页面状态，为空默认显示
        }

        /// <summary>
        /// GetPageStateListByPageFullName Args
        /// </summary>
        public class GetPageStateListByPageFullNameArgs
        {
            /// <summary>
            /// The same list-plus-optional-filter pattern, applied to page states of several pages.
            /// </summary>
            public List<string> arrFullName { get; set; }
            public string strPageState { get; set; }     //页面状态，可为空，为空检索全部页面状态
        }

        /// <summary>
        /// GetBizComponent Args
        /// </summary>
        public class GetBizComponentArgs
        {
            public string fullCode { get; set; }     //业务对象名称
        }

        /// <summary>
        /// Entity，Event，Operation简单对象
        /// </summary>
        public class SimpleEntity
        {
            /// <summary>
            /// Inside MetadataObject the name SimpleEntity resolves to this nested class, not to
            /// VALRELIO.Runtime.DataObject.Entity.SimpleEntity from the using directives, because
            /// C# checks nested types before imported namespaces. One class covers entity, event
            /// and operation entries, so fields that an entry does not use keep their default null.
            /// </summary>
            public string EntityKeyName { get; set; }
            public string FieldName { get; set; }
            public string Name { get; set; }
            public string Alias { get; set; }
            public string Type { get; set; }
            public string Description { get; set; }
            public string OppositeEntity { get; set; }
            public string OppositeType { get; set; }
            public string URL { get; set; }
            /// <summary>
            /// Arguments and DetailEntities hold further SimpleEntity objects, so an entry can
            /// carry a tree of any depth. Code that walks it recursively has to expect null lists
            /// as well as empty ones.
            /// </summary>
            public List<SimpleEntity> Arguments { get; set; }
            public List<SimpleEntity> DetailEntities { get; set; }
        }

        /// <summary>
        /// 带分页的SimpleEntity
        /// </summary>
        public class PagerSimpleEntity
        {
            /// <summary>
            /// The entries of one page, paired with PagerResult, which describes that page within
            /// the whole result set.
            /// </summary>
            public List<SimpleEntity> ListSimpleEntity { get; set; }
            public PagerResultArgs PagerResult { get; set; }
        }

        /// <summary>
        /// 业务组件
        /// </summary>
        public class BizComponent
        {
            /// <summary>
            /// 页面类
            /// </summary>
            public class Page
            {
                public string FullCode { get; set; }
                public string Alias { get; set; }
            }

            /// <summary>
            /// 活动类
            /// </summary>
            public class Activity
            {
                public string ActivityType { get; set; }
                public string FullCode { get; set; }
                public string Name { get; set; }
                public string PageState { get; set; }
                public string PageAlias { get; set; }
                public string PageStateAlias { get; set; }
                public string Alias { get; set; }
                public string OperationName { get; set; }
                public string URL { get; set; }
                /// <summary>
                /// Both resolve to MetadataObject.SimpleEntity through the enclosing classes, so an
                /// activity can embed the full entry of its page and operation next to the plain
                /// name and alias strings above.
                /// </summary>
                public SimpleEntity PageEntity { get; set; }
                public SimpleEntity OperationEntity { get; set; }
                public string UnitXml { get; set; }
            }

            /// <summary>
            /// Name and ProcessXml describe the component itself. MasterEntity, Pages, Activitys
            /// and EntityEvents are the parts gathered around it, and every collection is null on a
            /// new instance until it is assigned.
            /// </summary>
            public string Name { get; set; }
            public string ProcessXml { get; set; }
            public SimpleEntity MasterEntity { get; set; }
            public List<Page> Pages { get; set; }
            public List<Activity> Activitys { get; set; }
            public List<SimpleEntity> EntityEvents { get; set; }
        }

        /// <summary>
        /// 枚举MetadataObject
        /// 为前端生成数据字典服务的数据类型
        /// </summary>
        public class EnumDataType
        {
            /// <summary>
            /// Value is a string like the other three fields, so the receiver sees numeric and text
            /// enumeration values in the same form.
            /// </summary>
            public string Name { get; set; }
            public string Alias { get; set; }
            public string Value { get; set; }
            public string Description { get; set; }
        }

    }
}
