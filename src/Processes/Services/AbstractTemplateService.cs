/*
 * Base for the template entity service, built on the generic entity service keyed by long over
 * Template. It adds template operations: querying, saving, deleting, fetching by ID, paged listing
 * and listing template kinds. Each takes a single Args object and is declared protected abstract,
 * with an explicit ITemplateService member forwarding to it. Subclasses supply the logic while the
 * operations stay visible only through the interface.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using System;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
    using static VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject;
    using VALRELIO.Workflow.Processes.Entities;

    [GeneratedAttribute, Version("1.0.0.0")]
    public abstract class AbstractTemplateService : BaseEntityService<long, Template>, ITemplateService, IBaseEntityService<long, Template>, IQueryService<long, Template>, IGTPEntityService<long, Template>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService, VALRELIO.Runtime.Biz.Service.IService, VALRELIO.Runtime.Biz.Service.IEntityServiceConfig
    {
        protected AbstractTemplateService(string entityName) : 
                base(entityName)
        {
        }

        /// <summary>
        /// Unlike the repository and runtime bases, this class has no GetMetadataName override
        /// returning this constant.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Template";

        [GeneratedAttribute]
        protected abstract IPagedList<TemplateQuery> Query(QueryArgs Args);

        /// <summary>
        /// Delete reports its outcome as a bool, and Save returns a long, the same type as the
        /// entity base's key.
        /// </summary>
        [GeneratedAttribute]
        protected abstract bool Delete(DeleteArgs Args);

        [GeneratedAttribute]
        protected abstract long Save(SaveArgs Args);

        [GeneratedAttribute]
        protected abstract TemplateResult GetTemplateById(GetTemplateByIdArgs Args);

        /// <summary>
        /// Two paged list shapes exist, a grid page and a plain page, each with its own Args and
        /// result type.
        /// </summary>
        [GeneratedAttribute]
        protected abstract PagerGridTemplate GetTemplateGridPageList(GetTemplateGridPageListArgs Args);

        [GeneratedAttribute]
        protected abstract PagerTemplate GetTemplatePageList(GetTemplatePageListArgs Args);

        [GeneratedAttribute]
        protected abstract EnumDataType[] GetAllTemplateKind(GetAllTemplateKindArgs Args);

        /// <summary>
        /// The forwarders below pass the Args object through unchanged and return the override's
        /// result.
        /// </summary>
        [GeneratedAttribute]
        IPagedList<TemplateQuery> ITemplateService.Query(QueryArgs Args)
        {
            return this.Query(Args);
        }

        [GeneratedAttribute]
        bool ITemplateService.Delete(DeleteArgs Args)
        {
            return this.Delete(Args);
        }

        [GeneratedAttribute]
        long ITemplateService.Save(SaveArgs Args)
        {
            return this.Save(Args);
        }

        [GeneratedAttribute]
        TemplateResult ITemplateService.GetTemplateById(GetTemplateByIdArgs Args)
        {
            return this.GetTemplateById(Args);
        }

        [GeneratedAttribute]
        PagerGridTemplate ITemplateService.GetTemplateGridPageList(GetTemplateGridPageListArgs Args)
        {
            return this.GetTemplateGridPageList(Args);
        }

        [GeneratedAttribute]
        PagerTemplate ITemplateService.GetTemplatePageList(GetTemplatePageListArgs Args)
        {
            return this.GetTemplatePageList(Args);
        }

        [GeneratedAttribute]
        EnumDataType[] ITemplateService.GetAllTemplateKind(GetAllTemplateKindArgs Args)
        {
            return this.GetAllTemplateKind(Args);
        }
    }
}
