/*
 * Declares an abstract base for a metadata lookup service covering entities, their properties,
 * events and operations, pages and page states, and a business component. Each IMetadataService
 * member is implemented explicitly and passes its argument object straight to a matching protected
 * abstract method, returning that result unchanged. A derived class therefore supplies all
 * thirteen lookups, while the interface surface stays fixed here. The class keeps no state besides
 * the metadata name constant, and its methods need no call order.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using MetadataObject = VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;

namespace VALRELIO.Workflow.Processes.Services
{

[Version("1.0.0.0")]
[Generated]
public abstract class AbstractMetadataService : VALRELIOService, IMetadataService, IBusinessService, IStronglyTypedService, IService
{
  #region Constants / Readonly / Static members
  /// <summary>
  /// Because this is const, its value is compiled into any caller that reads it, so derived classes
  /// in other assemblies keep the old text until they are rebuilt.
  /// </summary>
  protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Metadata";
  #endregion


  #region BusinessService's Methods (基础业务方法)
  #region Business Methods
  /// <summary>取得业务元数据描述</summary>
  protected override string GetMetadataName()
  {
    // Returns the fixed constant, so every derived service reports the same metadata name unless
    // it overrides this method again.
    return METADATA_NAME;
  }
  #endregion
  #region 触发器
  /// <summary>
  /// A derived class must implement every hook in this region before it can be instantiated.
  /// Whatever a hook returns, including null, reaches the interface caller as is.
  /// </summary>
  [Generated]
  protected abstract MetadataObject.PagerSimpleEntity GetAllEntitysList(MetadataObject.GetAllEntitysListArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity GetEntityByFullName(MetadataObject.GetEntityByFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetPropertiesListByEntityFullName(MetadataObject.GetPropertiesListByEntityFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetPropertyByEntityFullName(MetadataObject.GetPropertyByEntityFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetEventsListByEntityFullName(MetadataObject.GetEventsListByEntityFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetEventByEntityFullName(MetadataObject.GetEventByEntityFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetOperationsListByEntityFullName(MetadataObject.GetOperationsListByEntityFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetOperationByEntityFullName(MetadataObject.GetOperationByEntityFullNameArgs Args);
  /// <summary>
  /// The page lookups mirror the entity ones: a paged list, a single item by full name, and arrays
  /// for page states.
  /// </summary>
  [Generated]
  protected abstract MetadataObject.PagerSimpleEntity GetAllPageList(MetadataObject.GetAllPageListArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity GetPageByFullName(MetadataObject.GetPageByFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetPageStateListByPageFullName(MetadataObject.GetPageStateListByPageFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.SimpleEntity[] GetPageStateByPageFullName(MetadataObject.GetPageStateByPageFullNameArgs Args);
  [Generated]
  protected abstract MetadataObject.BizComponent GetBizComponent(MetadataObject.GetBizComponentArgs Args);
  #endregion
  #endregion


  #region IMetadataService members (服务接口成员)
  /// <summary>
  /// Explicit implementation makes this member reachable only through an IMetadataService
  /// reference. Code holding the class type sees only the protected hook.
  /// </summary>
  [Generated]
  MetadataObject.PagerSimpleEntity IMetadataService.GetAllEntitysList(MetadataObject.GetAllEntitysListArgs Args)
  {
    // Nothing is validated or wrapped here, so a null Args or an exception thrown by the hook
    // passes straight through to the caller.
    var result = GetAllEntitysList(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity IMetadataService.GetEntityByFullName(MetadataObject.GetEntityByFullNameArgs Args)
  {
    var result = GetEntityByFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetPropertiesListByEntityFullName(MetadataObject.GetPropertiesListByEntityFullNameArgs Args)
  {
    var result = GetPropertiesListByEntityFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetPropertyByEntityFullName(MetadataObject.GetPropertyByEntityFullNameArgs Args)
  {
    var result = GetPropertyByEntityFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetEventsListByEntityFullName(MetadataObject.GetEventsListByEntityFullNameArgs Args)
  {
    var result = GetEventsListByEntityFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetEventByEntityFullName(MetadataObject.GetEventByEntityFullNameArgs Args)
  {
    var result = GetEventByEntityFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetOperationsListByEntityFullName(MetadataObject.GetOperationsListByEntityFullNameArgs Args)
  {
    var result = GetOperationsListByEntityFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetOperationByEntityFullName(MetadataObject.GetOperationByEntityFullNameArgs Args)
  {
    var result = GetOperationByEntityFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.PagerSimpleEntity IMetadataService.GetAllPageList(MetadataObject.GetAllPageListArgs Args)
  {
    var result = GetAllPageList(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity IMetadataService.GetPageByFullName(MetadataObject.GetPageByFullNameArgs Args)
  {
    var result = GetPageByFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetPageStateListByPageFullName(MetadataObject.GetPageStateListByPageFullNameArgs Args)
  {
    var result = GetPageStateListByPageFullName(Args);
    
    return result;
  }

  [Generated]
  MetadataObject.SimpleEntity[] IMetadataService.GetPageStateByPageFullName(MetadataObject.GetPageStateByPageFullNameArgs Args)
  {
    var result = GetPageStateByPageFullName(Args);
    
    return result;
  }

  /// <summary>
  /// Adding a lookup means declaring both a protected abstract hook and an explicit forwarder like
  /// this one.
  /// </summary>
  [Generated]
  MetadataObject.BizComponent IMetadataService.GetBizComponent(MetadataObject.GetBizComponentArgs Args)
  {
    var result = GetBizComponent(Args);
    
    return result;
  }
  #endregion
}

}
