/*
 * Base for the subscriber entity service. It declares no operations of its own, inheriting them
 * from the generic entity service keyed by long over Subscriber, and passes the entity name from
 * its subclass to that base.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using System;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Workflow.Processes.Entities;

    [GeneratedAttribute, Version("1.0.0.0")]
    public abstract class AbstractSubscriberService : BaseEntityService<long, Subscriber>, ISubscriberService, IBaseEntityService<long, Subscriber>, IQueryService<long, Subscriber>, IGTPEntityService<long, Subscriber>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService, VALRELIO.Runtime.Biz.Service.IService, VALRELIO.Runtime.Biz.Service.IEntityServiceConfig
    {
        protected AbstractSubscriberService(string entityName) : 
                base(entityName)
        {
        }

        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Subscriber";
    }
}
