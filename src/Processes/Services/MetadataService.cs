/*
 * Exposes read-only lookups over the runtime metadata engine. Entities, pages, properties, events,
 * operations, page states and business forms are flattened into SimpleEntity or BizComponent
 * records, with Alias and Description read in the system default culture. Single-name lookups wrap
 * the name in a one-item list and call the matching list method through the IMetadataService from
 * ServiceFactory, so both paths share one filter and mapping. The two list-all methods visit every
 * root object of one kind and filter by name list and keyword; when a positive page size is given
 * they sort and slice through GetCurrentPager, which also writes the adjusted page index back.
 * GetBizComponent combines most of the other lookups to describe one form with its entity tree,
 * pages, activities and events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using System.Reflection;
namespace VALRELIO.Workflow.Processes.Services
{
    [Business("VALRELIO.Workflow.Processes.Metadata", MetadataRuntimeType.Service)]
    public partial class MetadataService : AbstractMetadataService
    {
        /// <summary>
        /// Copies the common root-object fields into the record. EntityKeyName is filled only when
        /// the object is an entity info with a key; otherwise it keeps its prior value, which for
        /// the fresh records every caller here passes is the default.
        /// </summary>
        private void SetEntity(IRootMetadataObject rootObject, SimpleEntity simpleEntity)
        {
            if (rootObject is IEntityInfo)
            {
                IEntityInfo entity = rootObject as IEntityInfo;
                if (entity.EntityKey != null)
                {
                    simpleEntity.EntityKeyName = entity.EntityKey.PropertyName;
                }
            }
            // Name carries the full name, the same key the engine lookups in this class take; Type
            // is the string form of the object-type enum.
            simpleEntity.Name = rootObject.FullName;
            simpleEntity.Alias = rootObject.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            simpleEntity.Type = rootObject.ObjectType.ToString();
            simpleEntity.Description = rootObject.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Resolves any root object by full name, not only entities, because the untyped
        /// TryGetObject is used. An empty name or a failed lookup returns null rather than an empty
        /// record, and GetBizComponent stores that null as a service task's PageEntity.
        /// </summary>
        [Generated]
        protected override SimpleEntity GetEntityByFullName(GetEntityByFullNameArgs Args)
        {
            if (string.IsNullOrEmpty(Args.strEntityName))
            {
                return null;
            }
            IMetadataEngine engine = MetadataHelper.GetEngine();
            IRootMetadataObject rootObject = engine.TryGetObject(Args.strEntityName);
            if (rootObject == null)
            {
                return null;
            }
            SimpleEntity simpleEntity = new SimpleEntity();
            this.SetEntity(rootObject, simpleEntity);
            return simpleEntity;
        }
        /// <summary>
        /// 获取当前页数数据
        /// </summary>
        private List<T> GetCurrentPager<T>(List<T> AllList, PagerSearchArgs PagerSearch, PagerResultArgs PagerResult)
        {

            //获取排序后数据list
            if (PagerSearch.isAsc == true)
            {
                // Sorts by the string form of the property named by orderKey, found by reflection
                // on each item's runtime type; an item without that property gets a null key, and
                // null keys come first when ascending. Keys compare as strings, so numeric values
                // order as text, e.g. "10" before "9". Any isAsc value other than true takes the
                // descending branch below.
                var q = from lt in AllList
                        let orderProperty = lt.GetType().GetProperty(PagerSearch.orderKey)
                        orderby orderProperty == null ? null : Convert.ToString(orderProperty.GetValue(lt, null))
                        select lt;
                // ToList builds a new list, so the RemoveRange calls below trim this copy and
                // leave the caller's list as it was; LINQ ordering is stable, so items with equal
                // keys keep their visit order.
                AllList = q.ToList<T>();
            }
            else
            {
                // Same key as the ascending branch, reversed, so null keys end up last.
                var q = from lt in AllList
                        let orderProperty = lt.GetType().GetProperty(PagerSearch.orderKey)
                        orderby orderProperty == null ? null : Convert.ToString(orderProperty.GetValue(lt, null)) descending
                        select lt;
                AllList = q.ToList<T>();
            }
            //排序后数据总数
            int iTotalCount = AllList.Count;
            //总页数
            int iPageCount = iTotalCount / PagerSearch.pageSize + (iTotalCount % PagerSearch.pageSize == 0 ? 0 : 1);
            //如果总页数比当前页数停，那么当前页数则变为最大页数
            if (iPageCount <= PagerSearch.pageIndex)
            {
                // Page count is a ceiling division: 23 items with pageSize 10 give 2 + 1 = 3
                // pages, and a requested pageIndex of 5 is pulled back to 2, the last page.
                // pageSize must be positive here; both callers return earlier when it is not. The
                // corrected index is written into the caller's PagerSearch object.
                PagerSearch.pageIndex = iPageCount - 1;
            }
            // With no items the page count is 0, so the step above sets the index to -1; this
            // resets it to 0, giving an empty first page. A negative index from the caller is
            // raised to 0 the same way.
            if (PagerSearch.pageIndex < 0)
            {
                PagerSearch.pageIndex = 0;
            }
            //当前数据respList起始位置
            int iStartItem = PagerSearch.pageIndex * PagerSearch.pageSize;
            //当前数据respList结束位置
            int iEndItem = iStartItem + PagerSearch.pageSize;
            // Continuing the example, page 2 starts at item 20 and would end at 30, which is
            // clamped to the 23 available.
            if (iEndItem > iTotalCount)
            {
                iEndItem = iTotalCount;
            }
            // The tail is trimmed before the head so the start offset still points at the same
            // items; removing the head first would shift every index. In the example the end
            // equals the count, so nothing is removed here.
            if (iEndItem != iTotalCount)
            {
                AllList.RemoveRange(iEndItem, iTotalCount - iEndItem);
            }
            // Drops the 20 items before the page, leaving items 20 to 22 of the sorted list.
            if (iStartItem != 0)
            {
                AllList.RemoveRange(0, iStartItem);
            }

            // Reports the effective paging values, including the corrected index and the order key
            // the callers defaulted, rather than the values first requested.
            PagerResult.PageCount = iPageCount;
            PagerResult.PageIndex = PagerSearch.pageIndex;
            PagerResult.PageSize = PagerSearch.pageSize;
            PagerResult.TotalCount = iTotalCount;
            PagerResult.OrderKey = PagerSearch.orderKey;
            PagerResult.IsAsc = PagerSearch.isAsc;
            return AllList;
        }
        /// <summary>
        /// Lists local entities that match an optional exact-name list and an optional keyword,
        /// returning either every match or one sorted page. The visitor never sets cancel, so every
        /// local entity is visited.
        /// </summary>
        [Generated]
        protected override PagerSimpleEntity GetAllEntitysList(GetAllEntitysListArgs Args)
        {
            IMetadataEngine engine = MetadataHelper.GetEngine();
            PagerSimpleEntity pagerSimpleEntity = new PagerSimpleEntity();
            List<SimpleEntity> ListSimpleEntity = new List<SimpleEntity>();
            List<IRootMetadataObject> AllMetadata = new List<IRootMetadataObject>();
            engine.VisitObjects(
                (IRootMetadataObject rootObject, ref bool cancel) =>
                {
                    // An entity passes when no name list is given or its full name is in the list;
                    // a name list that is present but empty therefore matches nothing.
                    bool bIsAdd = false;
                    if (Args.arrEntityName != null)
                    {
                        if (Args.arrEntityName.Contains(rootObject.FullName))
                        {
                            bIsAdd = true;
                        }
                    }
                    else
                    {
                        bIsAdd = true;
                    }
                    if (bIsAdd)
                    {
                        // The keyword test is a case-sensitive substring match against the full
                        // name or the default-culture alias; matching either one keeps the object.
                        if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
                        {
                            if (!rootObject.FullName.Contains(Args.PagerSearch.searchKeyWord) && !rootObject.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture).Contains(Args.PagerSearch.searchKeyWord))
                            {
                                bIsAdd = false;
                            }
                        }
                        if (bIsAdd)
                        {
                            AllMetadata.Add(rootObject);
                        }
                    }
                },
                RootObjectType.LocalEntity);
            // A page size of zero or below means no paging: every match is returned in visit order
            // and PagerResult keeps its default. This early return also keeps GetCurrentPager from
            // dividing by zero.
            if (Args.PagerSearch.pageSize <= 0)
            {
                for (int i = 0; i < AllMetadata.Count; i++)
                {
                    SimpleEntity simpleEntity = new SimpleEntity();
                    this.SetEntity(AllMetadata[i], simpleEntity);
                    ListSimpleEntity.Add(simpleEntity);
                }
                pagerSimpleEntity.ListSimpleEntity = ListSimpleEntity;
                return pagerSimpleEntity;
            }
            //设置排序字段
            if (string.IsNullOrEmpty(Args.PagerSearch.orderKey))
            {
                // FullName becomes the default sort key and is written back into Args.PagerSearch.
                // GetCurrentPager looks it up on each object's runtime type, and an object without
                // a public property of that name sorts under a null key.
                Args.PagerSearch.orderKey = "FullName";
            }
            //获取按页数返回的数据
            PagerResultArgs pagerResult = new PagerResultArgs();
            // GetCurrentPager may change PagerSearch.pageIndex; the value actually used comes back
            // in pagerResult.
            AllMetadata = this.GetCurrentPager<IRootMetadataObject>(AllMetadata, Args.PagerSearch, pagerResult);
            {
                for (int i = 0; i < AllMetadata.Count; i++)
                {
                    SimpleEntity simpleEntity = new SimpleEntity();
                    this.SetEntity(AllMetadata[i], simpleEntity);
                    ListSimpleEntity.Add(simpleEntity);
                }
                // PagerResult is filled only on this paged path.
                pagerSimpleEntity.PagerResult = pagerResult;
                pagerSimpleEntity.ListSimpleEntity = ListSimpleEntity;
            }
            return pagerSimpleEntity;
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Maps one property of an entity. Unlike SetEntity, EntityKeyName here holds the owning
        /// entity's full name rather than a key property, which tells apart properties gathered
        /// from several entities into one array. FieldName is filled only for persistent
        /// properties, from their column name.
        /// </summary>
        private void SetEntityProperty(IPropertyInfo property, SimpleEntity simpleProperty, string strFullName)
        {
            if (property is IPersistentPropertyInfo)
            {
                simpleProperty.FieldName = (property as IPersistentPropertyInfo).ColumnName;
            }
            simpleProperty.EntityKeyName = strFullName;
            simpleProperty.Name = property.Name;
            simpleProperty.Alias = property.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            simpleProperty.Type = property.DataType.ToString();
            simpleProperty.Description = property.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            // For link properties, OppositeType encodes the relation: "0" when the link is not a
            // composition, "1" for a one-to-many composition seen from its source side, and "2"
            // for any other composition. Non-link properties leave OppositeEntity and OppositeType
            // unset.
            if (property is ILinkPropertyInfo)
            {
                ILinkPropertyInfo linkProperty = property as ILinkPropertyInfo;
                simpleProperty.OppositeEntity = linkProperty.OppositeEntity.FullName;
                if (linkProperty.IsCompose)
                {
                    if (linkProperty.Relation.RelationType == RelationType.OneToMany && linkProperty.IsSource)
                    {
                        simpleProperty.OppositeType = "1";
                    }
                    else
                    {
                        simpleProperty.OppositeType = "2";
                    }
                }
                else
                {
                    simpleProperty.OppositeType = "0";
                }
            }
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Single-entity form of GetPropertiesListByEntityFullName. An empty entity name returns
        /// null, while an unknown name reaches the list method and comes back as an empty array. An
        /// empty strPropertyName returns every property; otherwise only the exact-name match is
        /// returned.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetPropertyByEntityFullName(GetPropertyByEntityFullNameArgs Args)
        {
            if (string.IsNullOrEmpty(Args.strEntityName))
            {
                return null;
            }
            List<string> arrFullName = new List<string>();
            arrFullName.Add(Args.strEntityName);
            GetPropertiesListByEntityFullNameArgs getPropertiesListByEntityFullNameArgs = new GetPropertiesListByEntityFullNameArgs()
            {
                arrFullName = arrFullName,
                strPropertyName = Args.strPropertyName
            };
            // The list method is reached through the IMetadataService instance from
            // ServiceFactory, not through this object.
            IMetadataService metadataService = ServiceFactory.GetService<IMetadataService>();
            return metadataService.GetPropertiesListByEntityFullName(getPropertiesListByEntityFullNameArgs);
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Collects the properties of every named persistent entity, in name-list order, into one
        /// array. A null list gives an empty array; empty names and names that don't resolve to a
        /// persistent entity are skipped; a name listed twice yields its properties twice.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetPropertiesListByEntityFullName(GetPropertiesListByEntityFullNameArgs Args)
        {
            IList<SimpleEntity> listSimpleEntity = new List<SimpleEntity>();
            if (Args.arrFullName != null)
            {
                IMetadataEngine engine = MetadataHelper.GetEngine();
                foreach (string strFullName in Args.arrFullName)
                {
                    if (!string.IsNullOrEmpty(strFullName))
                    {
                        IPersistentEntityInfo persistentEntity = engine.TryGetObject<IPersistentEntityInfo>(strFullName);
                        if (persistentEntity != null)
                        {
                            foreach (IPropertyInfo property in persistentEntity.GetAllProperties())
                            {
                                // The property-name filter is an exact, case-sensitive comparison.
                                if (string.IsNullOrEmpty(Args.strPropertyName) || Args.strPropertyName == property.Name)
                                {
                                    SimpleEntity simpleEntity = new SimpleEntity();
                                    this.SetEntityProperty(property, simpleEntity,strFullName);
                                    listSimpleEntity.Add(simpleEntity);
                                }
                            }
                        }
                    }
                }
            }
            return listSimpleEntity.ToArray();
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Maps an event and its arguments. EntityKeyName is set to the name passed in, which is
        /// the entity's full name for entity lookups and the form's code for GetBizComponent. Type
        /// is the trigger type, and each argument gets the same fields as SetEntity, with
        /// EntityKeyName set only for entity-typed arguments that have a key.
        /// </summary>
        private void SetEntityEvent(IEventInfo eventInfo, SimpleEntity simpleEvent, string strFullName)
        {
            simpleEvent.EntityKeyName = strFullName;
            simpleEvent.Name = eventInfo.Name;
            simpleEvent.Alias = eventInfo.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            simpleEvent.Type = eventInfo.TriggerType.ToString();
            simpleEvent.Description = eventInfo.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            List<SimpleEntity> lstArguments = new List<SimpleEntity>();
            for (int i = 0; i < eventInfo.Arguments.Count; i++)
            {
                SimpleEntity simpleArgument = new SimpleEntity();
                IArgumentInfo argument = eventInfo.Arguments[i];

                if (argument is IEntityInfo)
                {
                    IEntityInfo entity = argument as IEntityInfo;
                    if (entity.EntityKey != null)
                    {
                        simpleArgument.EntityKeyName = entity.EntityKey.PropertyName;
                    }
                }
                simpleArgument.Name = argument.Name;
                simpleArgument.Alias = argument.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                simpleArgument.Type = argument.DataType.ToString();
                simpleArgument.Description = argument.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                lstArguments.Add(simpleArgument);
            }
            // Arguments is always replaced with a new list, which is empty when the event has no
            // arguments.
            simpleEvent.Arguments = lstArguments;
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Works like GetPropertyByEntityFullName: null for an empty entity name, otherwise the
        /// list method's result for that single name, filtered by strEventName when it is given.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetEventByEntityFullName(GetEventByEntityFullNameArgs Args)
        {
            if (string.IsNullOrEmpty(Args.strEntityName))
            {
                return null;
            }
            List<string> arrFullName = new List<string>();
            arrFullName.Add(Args.strEntityName);
            GetEventsListByEntityFullNameArgs getEventsListByEntityFullNameArgs = new GetEventsListByEntityFullNameArgs()
            {
                arrFullName = arrFullName,
                strEventName = Args.strEventName
            };
            IMetadataService metadataService = ServiceFactory.GetService<IMetadataService>();
            return metadataService.GetEventsListByEntityFullName(getEventsListByEntityFullNameArgs);
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Same scan as the property list, over GetAllEvents. Any name for which the typed lookup
        /// yields null contributes nothing, and when nothing matches the result is an empty array
        /// rather than null.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetEventsListByEntityFullName(GetEventsListByEntityFullNameArgs Args)
        {
            IList<SimpleEntity> listSimpleEntity = new List<SimpleEntity>();
            if (Args.arrFullName != null)
            {
                IMetadataEngine engine = MetadataHelper.GetEngine();
                foreach (string strFullName in Args.arrFullName)
                {
                    {
                        IPersistentEntityInfo persistentEntity = engine.TryGetObject<IPersistentEntityInfo>(strFullName);
                        if (persistentEntity != null)
                        {
                            foreach (IEventInfo eventInfo in persistentEntity.GetAllEvents())
                            {
                                if (string.IsNullOrEmpty(Args.strEventName) || Args.strEventName == eventInfo.Name)
                                {
                                    SimpleEntity simpleEntity = new SimpleEntity();
                                    this.SetEntityEvent(eventInfo, simpleEntity, strFullName);
                                    listSimpleEntity.Add(simpleEntity);
                                }
                            }
                        }
                    }
                }
            }
            return listSimpleEntity.ToArray();
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Same mapping as SetEntityEvent, but for operations. Type holds the return type's string
        /// form only when a return type exists, so operations without one leave Type unset.
        /// </summary>
        private void SetEntityOperation(IOperationInfo operation, SimpleEntity simpleOperation, string strFullName)
        {
            simpleOperation.EntityKeyName = strFullName;
            simpleOperation.Name = operation.Name;
            simpleOperation.Alias = operation.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            if (operation.ReturnType != null)
            {
                simpleOperation.Type = operation.ReturnType.ToString();
            }
            simpleOperation.Description = operation.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);

            List<SimpleEntity> lstArguments = new List<SimpleEntity>();
            for (int i = 0; i < operation.Arguments.Count; i++)
            {
                IArgumentInfo argument = operation.Arguments[i];
                SimpleEntity simpleArgument = new SimpleEntity();

                if (argument is IEntityInfo)
                {
                    IEntityInfo entity = argument as IEntityInfo;
                    if (entity.EntityKey != null)
                    {
                        simpleArgument.EntityKeyName = entity.EntityKey.PropertyName;
                    }
                }
                simpleArgument.Name = argument.Name;
                simpleArgument.Alias = argument.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                simpleArgument.Type = argument.DataType.ToString();
                simpleArgument.Description = argument.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                lstArguments.Add(simpleArgument);
            }
            simpleOperation.Arguments = lstArguments;
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Single-entity form of GetOperationsListByEntityFullName. GetBizComponent uses it to find
        /// a service task's operation and keeps only the first match.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetOperationByEntityFullName(GetOperationByEntityFullNameArgs Args)
        {
            if (string.IsNullOrEmpty(Args.strEntityName))
            {
                return null;
            }
            List<string> arrFullName = new List<string>();
            arrFullName.Add(Args.strEntityName);
            GetOperationsListByEntityFullNameArgs getOperationsListByEntityFullNameArgs = new GetOperationsListByEntityFullNameArgs()
            {
                arrFullName = arrFullName,
                strOperationName = Args.strOperationName
            };
            IMetadataService metadataService = ServiceFactory.GetService<IMetadataService>();
            return metadataService.GetOperationsListByEntityFullName(getOperationsListByEntityFullNameArgs);
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Concatenates the operations of each resolved persistent entity in list order. All
        /// operations are kept when strOperationName is empty; otherwise only exact-name matches
        /// are kept.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetOperationsListByEntityFullName(GetOperationsListByEntityFullNameArgs Args)
        {
            IList<SimpleEntity> listSimpleEntity = new List<SimpleEntity>();
            if (Args.arrFullName != null)
            {
                IMetadataEngine engine = MetadataHelper.GetEngine();
                foreach (string strFullName in Args.arrFullName)
                {
                    {
                        IPersistentEntityInfo persistentEntity = engine.TryGetObject<IPersistentEntityInfo>(strFullName);
                        if (persistentEntity != null)
                        {
                            foreach (IOperationInfo operation in persistentEntity.GetAllOperations())
                            {
                                if (string.IsNullOrEmpty(Args.strOperationName) || Args.strOperationName == operation.Name)
                                {
                                    SimpleEntity simpleEntity = new SimpleEntity();
                                    this.SetEntityOperation(operation, simpleEntity ,strFullName);
                                    listSimpleEntity.Add(simpleEntity);
                                }
                            }
                        }
                    }
                }
            }
            return listSimpleEntity.ToArray();
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Fills the same common fields as SetEntity, without the key name. URL is added only when
        /// the object is a page, through PageUtils.GetUrl.
        /// </summary>
        private void SetPage(IRootMetadataObject rootObject, SimpleEntity simplePage)
        {
            simplePage.Name = rootObject.FullName;
            simplePage.Alias = rootObject.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            simplePage.Type = rootObject.ObjectType.ToString();
            simplePage.Description = rootObject.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            if (rootObject is IPageInfo)
            {
                simplePage.URL = PageUtils.GetUrl(rootObject as IPageInfo);
            }
            
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Resolves any root object by full name, so a name that is not a page still yields a
        /// record, just without a URL. Empty names and failed lookups give null.
        /// </summary>
        [Generated]
        protected override SimpleEntity GetPageByFullName(GetPageByFullNameArgs Args)
        {
            if (string.IsNullOrEmpty(Args.strPageName))
            {
                return null;
            }
            IMetadataEngine engine = MetadataHelper.GetEngine();
            IRootMetadataObject rootObject = engine.TryGetObject(Args.strPageName);
            if (rootObject == null)
            {
                return null;
            }
            SimpleEntity simplePage = new SimpleEntity();
            this.SetPage(rootObject, simplePage);
            return simplePage;
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Page counterpart of GetAllEntitysList. It applies the same name-list, keyword, unpaged
        /// and paged rules, but over Page root objects, and maps each match with SetPage so every
        /// record carries its URL.
        /// </summary>
        [Generated]
        protected override PagerSimpleEntity GetAllPageList(GetAllPageListArgs Args)
        {
            IMetadataEngine engine = MetadataHelper.GetEngine();
            PagerSimpleEntity pagerSimpleEntity = new PagerSimpleEntity();
            List<SimpleEntity> ListSimpleEntity = new List<SimpleEntity>();
            List<IRootMetadataObject> AllMetadata = new List<IRootMetadataObject>();
            engine.VisitObjects(
                (IRootMetadataObject rootObject, ref bool cancel) =>
                {
                    // A non-null arrPageName admits only pages whose full name it contains, so an
                    // empty array admits none.
                    bool bIsAdd = false;
                    if (Args.arrPageName != null)
                    {
                        if (Args.arrPageName.Contains(rootObject.FullName))
                        {
                            bIsAdd = true;
                        }
                    }
                    else
                    {
                        bIsAdd = true;
                    }
                    if (bIsAdd)
                    {
                        if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
                        {
                            if (!rootObject.FullName.Contains(Args.PagerSearch.searchKeyWord) && !rootObject.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture).Contains(Args.PagerSearch.searchKeyWord))
                            {
                                bIsAdd = false;
                            }
                        }
                        if (bIsAdd)
                        {
                            AllMetadata.Add(rootObject);
                        }
                    }
                },
                RootObjectType.Page);
            if (Args.PagerSearch.pageSize <= 0)
            {
                for (int i = 0; i < AllMetadata.Count; i++)
                {
                    SimpleEntity simpleEntity = new SimpleEntity();
                    this.SetPage(AllMetadata[i], simpleEntity);
                    ListSimpleEntity.Add(simpleEntity);
                }
                pagerSimpleEntity.ListSimpleEntity = ListSimpleEntity;
                return pagerSimpleEntity;
            }
            //设置排序字段
            if (string.IsNullOrEmpty(Args.PagerSearch.orderKey))
            {
                // Written back into Args.PagerSearch, so the caller's request object shows the
                // sort key that was used.
                Args.PagerSearch.orderKey = "FullName";
            }
            //获取按页数返回的数据
            PagerResultArgs pagerResult = new PagerResultArgs();
            // The returned list is a new, trimmed copy; from here AllMetadata holds only the
            // requested page.
            AllMetadata = this.GetCurrentPager<IRootMetadataObject>(AllMetadata, Args.PagerSearch, pagerResult);
            {
                for (int i = 0; i < AllMetadata.Count; i++)
                {
                    SimpleEntity simpleEntity = new SimpleEntity();
                    this.SetPage(AllMetadata[i], simpleEntity);
                    ListSimpleEntity.Add(simpleEntity);
                }
                pagerSimpleEntity.PagerResult = pagerResult;
                pagerSimpleEntity.ListSimpleEntity = ListSimpleEntity;
            }
            return pagerSimpleEntity;
        }


    }
    partial class MetadataService
    {
        /// <summary>
        /// Maps one page state. Type stays unset, and EntityKeyName holds the owning page's full
        /// name.
        /// </summary>
        private void SetPageState(IStateInfo stateInfo, SimpleEntity simpleState, string strFullName)
        {
            simpleState.EntityKeyName = strFullName;
            simpleState.Name = stateInfo.Name;
            simpleState.Alias = stateInfo.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            simpleState.Description = stateInfo.Description.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);

        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Single-page form of GetPageStateListByPageFullName: null for an empty page name,
        /// otherwise that page's states, filtered to the exact strPageState name when it is given.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetPageStateByPageFullName(GetPageStateByPageFullNameArgs Args)
        {
            if (string.IsNullOrEmpty(Args.strPageName))
            {
                return null;
            }
            List<string> arrFullName = new List<string>();
            arrFullName.Add(Args.strPageName);
            GetPageStateListByPageFullNameArgs getPageStateListByPageFullNameArgs = new GetPageStateListByPageFullNameArgs()
            {
                arrFullName = arrFullName,
                strPageState = Args.strPageState
            };
            IMetadataService metadataService = ServiceFactory.GetService<IMetadataService>();
            return metadataService.GetPageStateListByPageFullName(getPageStateListByPageFullNameArgs);
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// Collects the states of each named page in list order. Names that don't resolve to a page
        /// info are skipped, so an unknown page contributes no entries.
        /// </summary>
        [Generated]
        protected override SimpleEntity[] GetPageStateListByPageFullName(GetPageStateListByPageFullNameArgs Args)
        {
            IList<SimpleEntity> listSimpleEntity = new List<SimpleEntity>();
            if (Args.arrFullName != null)
            {
                IMetadataEngine engine = MetadataHelper.GetEngine();
                foreach (string strFullName in Args.arrFullName)
                {
                    {
                        IPageInfo page = engine.TryGetObject<IPageInfo>(strFullName);
                        if (page != null)
                        {
                            foreach (IStateInfo stateInfo in page.States)
                            {
                                if (string.IsNullOrEmpty(Args.strPageState) || Args.strPageState == stateInfo.Name)
                                {
                                    SimpleEntity simpleState = new SimpleEntity();
                                    this.SetPageState(stateInfo, simpleState, strFullName);
                                    listSimpleEntity.Add(simpleState);
                                }
                            }
                        }
                    }
                }
            }
            return listSimpleEntity.ToArray();
        }
    }
    partial class MetadataService
    {
        /// <summary>
        /// 获取详情
        /// </summary>
        private List<SimpleEntity> GetDetailEntities(IBizEntityInfo BizEntity)
        {
            // Builds the detail tree depth-first: each child is mapped with SetBizEntity and then
            // given its own children by recursion, which stops at entities whose DetailEntities is
            // null or empty. A master with two details, the first having one child, gives a
            // two-item list whose first item holds a one-item list. A null DetailEntities yields
            // an empty list, not null.
            List<SimpleEntity> Entities = new List<SimpleEntity>();
            if (BizEntity.DetailEntities == null)
            {
                return Entities;
            }
            for (int i = 0; i < BizEntity.DetailEntities.Count; i++)
            {
                SimpleEntity entity = new SimpleEntity();
                SetBizEntity(BizEntity.DetailEntities[i], entity);
                entity.DetailEntities = GetDetailEntities(BizEntity.DetailEntities[i]);
                Entities.Add(entity);
            }

            return Entities;
        }
        /// <summary>
        /// 设置节点
        /// </summary>
        private void SetBizEntity(IBizEntityInfo bizEntity, SimpleEntity entity)
        {
            // Name joins namespace and name with a dot, e.g. namespace A.B and name Order give
            // A.B.Order. EntityKeyName repeats that string, and only these three fields are set.
            entity.Alias = bizEntity.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            entity.Name = bizEntity.Namespace + "." + bizEntity.Name;
            entity.EntityKeyName = entity.Name;
        }
        /// <summary>
        /// Describes one business form by its full code. An unknown code returns an empty
        /// BizComponent, not null. Otherwise the result gets the process XML, the alias, the
        /// master-entity tree, the pages, the enabled activities with their linked entity,
        /// operation, page and state, and the events that have a target.
        /// </summary>
        [Generated]
        protected override BizComponent GetBizComponent(GetBizComponentArgs Args)
        {
            IMetadataService metadataService = ServiceFactory.GetService<IMetadataService>();
            IMetadataEngine engine = MetadataHelper.GetEngine();
            BizFormInfo bizFormInfo = engine.TryGetObject<BizFormInfo>(Args.fullCode);
            BizComponent bizComponent = new BizComponent();
            if (bizFormInfo == null)
            {
                return bizComponent;
            }
            // ProcessXml stays unset when the form's extended data has no ProcessXML entry.
            if (bizFormInfo.ExtData.HasExtendData("ProcessXML"))
            {
                bizComponent.ProcessXml = bizFormInfo.ExtData.GetValue("ProcessXML");
            }
            bizComponent.Name =  bizFormInfo.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
            SimpleEntity Entity = new SimpleEntity();
            SetBizEntity(bizFormInfo.MasterEntity, Entity);
            Entity.DetailEntities = GetDetailEntities(bizFormInfo.MasterEntity);
            bizComponent.MasterEntity = Entity;
            List<BizComponent.Page> Pages = new List<BizComponent.Page>();
            // Page FullCode uses the same namespace-dot-name form as SetBizEntity.
            if (bizFormInfo.Pages != null)
            {
                for (int i = 0; i < bizFormInfo.Pages.Count; i++)
                {
                    BizComponent.Page page = new BizComponent.Page();
                    page.FullCode = bizFormInfo.Pages[i].Namespace + "." + bizFormInfo.Pages[i].Name;
                    page.Alias = bizFormInfo.Pages[i].Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                    Pages.Add(page);
                }
            }
            bizComponent.Pages = Pages;
            List<BizComponent.Activity> activitys = new List<BizComponent.Activity>();
            if (bizFormInfo.Activities != null)
            {
                for (int i = 0; i < bizFormInfo.Activities.Count; i++)
                {
                    // Disabled activities are left out entirely, so positions in Activitys need
                    // not match those in bizFormInfo.Activities.
                    if (bizFormInfo.Activities[i].Enabled)
                    {
                        BizComponent.Activity activity = new BizComponent.Activity();
                        // The base type is "UserTask" for user tasks and "ServiceTask" for every
                        // other activity type; user tasks may be refined just below.
                        activity.ActivityType = bizFormInfo.Activities[i].ActivityType == BizActivityType.UserTask ? "UserTask" : "ServiceTask";
                        activity.URL = bizFormInfo.Activities[i].Url;
                        activity.Alias = bizFormInfo.Activities[i].Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                        activity.FullCode = bizFormInfo.Activities[i].MetadataObjectName;
                        activity.Name = bizFormInfo.Activities[i].Name;
                        activity.PageState = bizFormInfo.Activities[i].PageState;
                        activity.OperationName = bizFormInfo.Activities[i].OperationName;
                        if (bizFormInfo.Activities[i].ExtData.HasExtendData("UnitXML"))
                        {
                            // UnitXml stays unset when the activity's extended data has no UnitXML
                            // entry.
                            activity.UnitXml = bizFormInfo.Activities[i].ExtData.GetValue("UnitXML");
                        }
                        // A user task with a flow node type takes that type as its ActivityType.
                        // Both approval labels become "ApprovalTask", both vote labels become
                        // "VoteTask", and any other value is kept as written.
                        if (!string.IsNullOrEmpty(bizFormInfo.Activities[i].FlowNodeType) && bizFormInfo.Activities[i].ActivityType == BizActivityType.UserTask)
                        {
                            activity.ActivityType = bizFormInfo.Activities[i].FlowNodeType;
                            switch (activity.ActivityType)
                            {
                                case "审批":
                                case "Approval":
                                    activity.ActivityType = "ApprovalTask";
                                    break;
                                case "会签":
                                case "Vote":
                                    activity.ActivityType = "VoteTask";
                                    break;
                            }
                        }
                        // Activities without a metadata object name get no linked entity,
                        // operation or page details.
                        if (!string.IsNullOrEmpty(activity.FullCode))
                        {
                            // Service tasks treat FullCode as an entity name, and PageEntity is
                            // null when it does not resolve. The operation is looked up on that
                            // same entity and only the first match is kept; OperationEntity stays
                            // unset when none matches.
                            if (bizFormInfo.Activities[i].ActivityType == BizActivityType.ServiceTask)
                            {
                                activity.PageEntity = metadataService.GetEntityByFullName(new GetEntityByFullNameArgs() { strEntityName = activity.FullCode });
                                if (!string.IsNullOrEmpty(activity.OperationName))
                                {
                                    SimpleEntity[] Entitys = metadataService.GetOperationByEntityFullName(new GetOperationByEntityFullNameArgs()
                                    { strEntityName = activity.FullCode, strOperationName = activity.OperationName });
                                    if (Entitys != null && Entitys.Length > 0)
                                    {
                                        activity.OperationEntity = Entitys[0];
                                    }
                                }
                            }
                            else
                            {
                                // Every other activity type treats FullCode as a page, taking the
                                // page's alias and the alias of the first state whose name equals
                                // PageState. A missing page or state leaves these aliases unset.
                                IPageInfo page = engine.TryGetObject<IPageInfo>(activity.FullCode);
                                if (page != null)
                                {
                                    activity.PageAlias = page.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                                    if (page.States != null)
                                    {
                                        foreach (IStateInfo stateInfo in page.States)
                                        {
                                            if (stateInfo.Name == activity.PageState)
                                            {
                                                activity.PageStateAlias = stateInfo.Alias.GetValue(Runtime.Core.SystemInfo.Instance.DefaultCulture);
                                                break;
                                            }

                                        }
                                    }

                                }
                            }
                        }
                        activitys.Add(activity);
                    }
                }
               
            }
            bizComponent.Activitys = activitys;
            // EntityEvents is assigned only when the form has an event list, and events without a
            // TargetEvent are dropped from it.
            if (bizFormInfo.Events != null)
            {
                List<SimpleEntity> LsSimpleEntity = new List<SimpleEntity>();
                for (int i = 0; i < bizFormInfo.Events.Count; i++)
                {
                    if (bizFormInfo.Events[i].TargetEvent != null)
                    {
                        SimpleEntity simpleEvent= new SimpleEntity();
                        // The form's full code, not an entity name, goes into each event's
                        // EntityKeyName.
                        this.SetEntityEvent(bizFormInfo.Events[i].TargetEvent, simpleEvent, Args.fullCode);
                        LsSimpleEntity.Add(simpleEvent);
                    }
                }
                bizComponent.EntityEvents = LsSimpleEntity;
            }
            return bizComponent;
        }
    }
}
